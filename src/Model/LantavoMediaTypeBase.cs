using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Xml.Serialization;

// ReSharper disable once CheckNamespace
namespace De.Lantavo.Common.Model
{
	/// <summary>
	/// Contains media attributes.
	/// </summary>
	/// <remarks>using Schema from MWA Tester Hardware Extension 1.6.
	/// It is the intention of having those built-in types here, because it's easier to simply assume a specific model definition for all design components/designer.
	/// This class was usefull once by dividing its bidi-extension to another one,
	/// all derived members shall use <see cref="LantavoMediaType"/> and <see cref="LantavoMediaTypeBidi"/> instead.</remarks>
	[Serializable]
	[GeneratedCode("System.Xml", "4.7.3190.0")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(Namespace = "http://tempuri.org/LantavoXml.xsd")]
	[XmlRoot(Namespace = "http://tempuri.org/LantavoXml.xsd", IsNullable = true)]
	[DataContract(Name = "LantavoMediaTypeBase", Namespace = "http://tempuri.org/LantavoXml.xsd")]
	public abstract class LantavoMediaTypeBase : INotifyPropertyChanged
	{
		#region Members

        // MediaTypeParameter
		public const string MediaTypeParameterPropertyName = "MediaTypeParameter";

		private string _mediaTypeParameter;

        // MediaSubTypeParameter
		public const string MediaSubTypeParameterPropertyName = "MediaSubTypeParameter";

		private string _mediaSubTypeParameter;

        // MediaTypeName
		public const string MediaTypeNamePropertyName = "MediaTypeName";

		private string _mediaTypeName;

		// MediaTypeDisplayName
		public const string MediaTypeDisplayNamePropertyName = "MediaTypeDisplayName";
		private string _mediaTypeDisplayName;

		// MediaTypeId
		private uint? _mediaTypeId;
		#endregion

		public event PropertyChangedEventHandler PropertyChanged;
		
		[XmlAttribute]
		[DataMember]
		public string MediaTypeParameter
		{
			get => _mediaTypeParameter;
			set
			{
				if (ReferenceEquals(_mediaTypeParameter, value))
				{
					return;
				}

				if (_mediaTypeParameter == null || !_mediaTypeParameter.Equals(value))
				{
					_mediaTypeParameter = value; OnPropertyChanged(MediaTypeParameterPropertyName);
				}
			}
		}

		[XmlAttribute]
		[DataMember]
		public string MediaSubTypeParameter
		{
			get => _mediaSubTypeParameter;
			set
			{
				if (ReferenceEquals(_mediaSubTypeParameter, value))
				{
					return;
				}

				if (_mediaSubTypeParameter == null || !_mediaSubTypeParameter.Equals(value))
				{
					_mediaSubTypeParameter = value; OnPropertyChanged(MediaSubTypeParameterPropertyName);
				}
			}
		}

		[XmlAttribute]
		[DataMember]
		public string MediaTypeName
		{
			get => _mediaTypeName;
			set
			{
				if (ReferenceEquals(_mediaTypeName, value))
				{
					return;
				}

				if (_mediaTypeName == null || !_mediaTypeName.Equals(value))
				{
					_mediaTypeName = value; OnPropertyChanged(MediaTypeNamePropertyName);
				}
			}
		}

		[XmlAttribute]
		[DataMember]
		public string MediaTypeDisplayName
		{
			get => _mediaTypeDisplayName;
			set
			{
				if (ReferenceEquals(_mediaTypeDisplayName, value))
				{
					return;
				}

				if (_mediaTypeDisplayName == null || !_mediaTypeDisplayName.Equals(value))
				{
					_mediaTypeDisplayName = value; OnPropertyChanged(MediaTypeDisplayNamePropertyName);
				}
			}
		}

		[XmlAttribute]
		[DataMember]
		public uint MediaTypeId
		{
			get => _mediaTypeId ?? 0;
			set
			{
				if (!_mediaTypeId.Equals(value))
				{
					_mediaTypeId = value; OnPropertyChanged(nameof(MediaTypeId));
				}
			}
		}

		[XmlIgnore]
		public bool MediaTypeIdSpecified
		{
			get => _mediaTypeId.HasValue;
			set { if (!value) { _mediaTypeId = null; } }
		}

		public virtual void OnPropertyChanged(string propertyName)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}
