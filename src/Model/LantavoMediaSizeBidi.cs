using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace De.Lantavo.Common.Model
{
	/// <summary>
	/// Representation of media size.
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
	[DataContract(Name = "LantavoMediaSizeBidi", Namespace = "http://tempuri.org/LantavoXml.xsd")]
	public class LantavoMediaSizeBidi : LantavoMediaSize
	{
		public const string UpdateModePropertyName = "UpdateMode";

		private LantavoUpdateMode _updateMode;

		/// <summary>
		/// Compares the current instance against other instance for value equality. Note: It is assumed that current instance and parameter <paramref name="other"/> both originate from the same Lantavo document.
		/// </summary>
		/// <param name="other">Instance to compare with.</param>
		/// <returns>True if both values are equal, false otherwise.</returns>
		public bool ValueEquals(LantavoMediaSizeBidi other)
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

			if (!LantavoNewToolsPortable.AlmostEquals(X, other.X, 0.01))
			{
				return false;
			}

			if (!LantavoNewToolsPortable.AlmostEquals(Y, other.Y, 0.01))
			{
				return false;
			}

			if (Id != other.Id)
			{
				return false;
			}

			if (CutType != other.CutType)
			{
				return false;
			}

			if (Group != other.Group)
			{
				return false;
			}

			if (NameInGroup != other.NameInGroup)
			{
				return false;
			}

			if (!string.Equals(DisplayName, other.DisplayName, StringComparison.Ordinal))
			{
				return false;
			}

			if (UpdateMode != other.UpdateMode)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Merges an other <see cref="LantavoMediaSize"/> into the current one.
		/// </summary>
		/// <param name="other">Insance to merge into current one.</param>
		/// <param name="updateMode">Update mode content of other shall be merged into current.</param>
		/// <exception cref="ArgumentNullException">If parameter "other" is null.</exception>
		public void Merge(LantavoMediaSize other, LantavoUpdateMode updateMode)
		{
			if (other == null)
			{
				throw new ArgumentNullException(nameof(other));
			}

			if (UpdateMode == updateMode)
			{
				Merge(other);
			}
		}

		/// <summary>
		/// Resets content to default value for given update mode.
		/// </summary>
		/// <param name="updateMode">Update mode which shall be resetted.</param>
		public void ResetContent(LantavoUpdateMode updateMode)
		{
			if (UpdateMode == updateMode)
			{
				Id = -1;
				X = 0;
				Y = 0;
			}
		}

		// It is created so in older engines, the default constructor is used and the update mode can have a modern native default value.
		public LantavoMediaSizeBidi()
		{
			_updateMode = LantavoUpdateMode.Bidi;
		}

		/// <summary>
		/// Gets or sets the update mode, current instance was created for. 
		/// This information can be used by the engine as a hint, which part(s) of the engine is responsible for the actual testing.
		/// </summary>
		[XmlAttribute]
		[DefaultValue(LantavoUpdateMode.Bidi)]
		[DataMember]
		public LantavoUpdateMode UpdateMode
		{
			get => _updateMode;
			set
			{
				if(!_updateMode.Equals(value))
				{
					_updateMode = value; OnPropertyChanged(nameof(UpdateMode));
				}
			}
		}

	}
}
