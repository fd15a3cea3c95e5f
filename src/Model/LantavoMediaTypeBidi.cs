using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace De.Lantavo.Common.Model
{
	/// <summary>
	/// Class for specifying media type settings. This class intenden for usage in bi-directional workflow.
	/// </summary>
#pragma warning disable 1591 // Missing XML comment for publicly visible type or member
	[GeneratedCode("System.Xml", "4.7.3190.0")]
	[Serializable]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(Namespace = "http://tempuri.org/LantavoXml.xsd")]
	[XmlRoot(Namespace = "http://tempuri.org/LantavoXml.xsd", IsNullable = true)]
	[DataContract(Name = "LantavoMediaTypeBidi", Namespace = "http://tempuri.org/LantavoXml.xsd")]
	public class LantavoMediaTypeBidi : LantavoMediaTypeBase
	{

		public const string UpdateModePropertyName = "UpdateMode";

		private LantavoUpdateMode _updateMode;

		/// <summary>
		/// Compares the current instance against other instance for value equality. Note: It is assumed that current instance and parameter <paramref name="other"/> both originate from the same Lantavo document.
		/// </summary>
		/// <param name="other">Instance to compare with.</param>
		/// <returns>True if both values are equal, false otherwise.</returns>
		public bool ValueEquals(LantavoMediaTypeBidi other)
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

			if (!string.Equals(MediaSubTypeParameter, other.MediaSubTypeParameter, StringComparison.Ordinal))
			{
				return false;
			}

			if (!string.Equals(MediaTypeParameter, other.MediaTypeParameter, StringComparison.Ordinal))
			{
				return false;
			}

			if (!string.Equals(MediaTypeDisplayName, other.MediaTypeDisplayName, StringComparison.Ordinal))
			{
				return false;
			}

			if (!string.Equals(MediaTypeName, other.MediaTypeName, StringComparison.Ordinal))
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
		/// Merges an other <see cref="LantavoMediaTypeBidi"/> into the current one.
		/// </summary>
		/// <param name="other">Insance to merge into current one.</param>
		/// <param name="updateMode">Update mode content of other shall be merged into current.</param>
		/// <exception cref="ArgumentNullException">If parameter "other" is null.</exception>
		public void Merge(LantavoMediaTypeBidi other, LantavoUpdateMode updateMode)
		{
			if (other == null)
			{
				throw new ArgumentNullException(nameof(other));
			}

			if (UpdateMode == updateMode)
			{
				MediaSubTypeParameter = other.MediaSubTypeParameter;
				MediaTypeParameter = other.MediaTypeParameter;
				MediaTypeName = other.MediaTypeName;
				MediaTypeDisplayName = other.MediaTypeDisplayName;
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
				MediaSubTypeParameter = string.Empty;
				MediaTypeParameter = string.Empty;
				MediaTypeName = string.Empty;
				MediaTypeDisplayName = string.Empty;
			}
		}

		/// <summary>
		/// Gets or sets the update mode, current instance was created for. 
		/// This information can be used by the engine as a hint, which part(s) of the engine is responsible for the actual testing.
		/// </summary>
		[XmlAttribute]
		[DataMember]
		public LantavoUpdateMode UpdateMode
		{
			get => _updateMode;
			set
			{
				if (!_updateMode.Equals(value))
				{
					_updateMode = value; OnPropertyChanged(nameof(UpdateMode));
				}
			}
		}
	}
}
