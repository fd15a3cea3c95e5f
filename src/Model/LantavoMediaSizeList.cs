using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace De.Lantavo.Common.Model
{
	/// <summary>
	/// List of media sizes.
	/// </summary>
	/// <remarks>
	/// It is the intention of having those built-in types here, because it's easier to simply assume a specific model definition for all design components/designer.
	/// </remarks>
#pragma warning disable 1591 // Missing XML comment for publicly visible type or member
	[GeneratedCode("System.Xml", "4.7.3190.0")]
	[Serializable]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(Namespace = "http://tempuri.org/LantavoXml.xsd")]
	[XmlRoot("MediaSizes", Namespace = "http://tempuri.org/LantavoXml.xsd", IsNullable = false)]
	[DataContract(Name = "LantavoMediaSizeList", Namespace = "http://tempuri.org/LantavoXml.xsd")]
	public class LantavoMediaSizeList : INotifyPropertyChanged
	{
		#region Members
		private ObservableCollection<LantavoMediaSize> _mediaSizes;
		private LantavoUpdateMode _updateMode;

		#endregion

		/// <summary>
		/// Merges an other <see cref="LantavoMediaSizeList"/> into the current one.
		/// </summary>
		/// <param name="other">Insance to merge into current one.</param>
		/// <exception cref="ArgumentNullException">If parameter "other" is null.</exception>
		/// <remarks>Internally catchs A possible inner <see cref="InvalidOperationException"/> results from non thread invariant access to underlying collection up to 100 times.</remarks>
		public void Merge(LantavoMediaSizeList other, LantavoUpdateMode updateMode)
		{
			if (other == null)
			{
				throw new ArgumentNullException(nameof(other));
			}

			if (UpdateMode == updateMode)
			{
				var success = true;
				var cnt = 0;
				do
				{
					try
					{
						MediaSizes.Clear();

						foreach (LantavoMediaSize ms in other.MediaSizes)
						{
							MediaSizes.Add(ms);
						}

						success = false;
					}
					catch(InvalidOperationException)
					{
						cnt++;
					}
				} while (success && cnt < 100);

				if (cnt >= 100)
				{
					LantavoTracer.TraceError("Merging the media size list was not successfully even after {0} attempts.", new object[] { cnt });
				}
			}
		}

		/// <summary>
		/// Compares the current instance against other instance for value equality. Note: It is assumed that current instance and parameter <paramref name="other"/> both originate from the same Lantavo document.
		/// </summary>
		/// <param name="other">Instance to compare with.</param>
		/// <returns>True if both values are equal, false otherwise.</returns>
		public bool ValueEquals(LantavoMediaSizeList other)
		{
			if (other == null)
			{
				return false;
			}

			if (ReferenceEquals(this, other))
			{
				return true;
			}

			if (GetType() != other.GetType())
			{
				return false;
			}

			try
			{
				if (MediaSizes.Count != other.MediaSizes.Count)
				{
					return false;
				}

				if (!MediaSizes.SequenceEqual(other.MediaSizes, new LantavoMediaSizeComparer()))
				{
					return false;
				}
			}
			catch (InvalidOperationException)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Determines covered media sizes by given feeders and requested feeder type.
		/// Covered media sizes are all <see cref="LantavoMediaSize"/> which are possible by all
		/// given feeders while the list may be filtered by the requested feeder type 
		/// or processed for all (see <see cref="LantavoFeederType.Any"/>).
		/// </summary>
		/// <param name="feeders">List of feeders.</param>
		/// <param name="requestedFeederType">Feeder type may be also <see cref="LantavoFeederType.Any"/>.</param>
		/// <returns>Covered media sizes.</returns>
		public IEnumerable<LantavoMediaSize> PossibleMediaSizes(IEnumerable<LantavoFeeder> feeders, ScpFeederType requestedFeederType)
		{
			IEnumerable<LantavoFeeder> afeeders = feeders.Where(x => x.Installed.Installed);

			if (requestedFeederType != ScpFeederType.Any)
			{
				afeeders = afeeders.Where(x => x.Type == requestedFeederType);
			}

			var amediaSizes = new List<LantavoMediaSize>();

			foreach (var feeder in afeeders)
			{
				amediaSizes.AddRange(MediaSizes.Where(x => feeder.MediaSizePossible(x)));
			}

			return amediaSizes.Distinct();
		}

		// It is created so in older engines, the default constructor is used and the update mode can have a modern native default value.
		public LantavoMediaSizeList()
		{
			_mediaSizes = new ObservableCollection<LantavoMediaSize>();
			_updateMode = LantavoUpdateMode.Fixed;
		}

		[XmlElement("MediaSizes")]
		[DataMember]
		public ObservableCollection<LantavoMediaSize> MediaSizes
		{
			get { return _mediaSizes; }
			set
			{
				if (ReferenceEquals(_mediaSizes, value))
				{
					return;
				}

				if (_mediaSizes == null || !_mediaSizes.Equals(value))
				{
					_mediaSizes = value;
					OnPropertyChanged(nameof(MediaSizes));
				}
			}
		}

		/// <summary>
		/// Gets or sets the update mode, current instance was created for. 
		/// This information can be used by the engine as a hint, which part(s) of the engine is responsible for the actual testing.
		/// </summary>
		/// <remarks>Value "Fixed" is the initial default. This ensures backwards compatibility for exchanged media size lists within
		/// an newer XPS workflow, each others data is exchanged. Those media sizes are tested by FDF workflow engine. Value "Bidi"
		/// will ensure, that TIP testing form media sizes.
		/// </remarks>
		[XmlAttribute]
		[DefaultValue(LantavoUpdateMode.Fixed)]
		[DataMember]
		public LantavoUpdateMode UpdateMode
		{
			get => _updateMode;
			set
			{
				if (!_updateMode.Equals(value))
				{
					_updateMode = value;
					OnPropertyChanged(nameof(UpdateMode));
				}
			}
		}
	
		#region INotifyPropertyChanged implementation

		/// <summary>
		/// Occurs when a property value changes.
		/// </summary>
		[field: NonSerialized] public event PropertyChangedEventHandler PropertyChanged;
		public virtual void OnPropertyChanged(string propertyName)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}
		#endregion

		private class LantavoMediaSizeComparer : IEqualityComparer<LantavoMediaSize>
		{
			public bool Equals(LantavoMediaSize x, LantavoMediaSize y)
			{
				return x.ValueEquals(y);
			}

			public int GetHashCode(LantavoMediaSize obj)
			{
				return obj.Id.GetHashCode();
			}
		}
	}
}
