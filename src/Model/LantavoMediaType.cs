using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace De.Lantavo.Common.Model
{
	/// <summary>
	/// Class for specifying media type settings.
	/// </summary>
	/// <remarks>using Schema from MWA Tester Hardware Extension 1.6.
	/// It is the intention of having those built-in types here, because it's easier to simply assume a specific model definition for all design components/designer.
	/// </remarks>
	[Serializable]
	[GeneratedCode("System.Xml", "4.7.3190.0")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(Namespace = "http://tempuri.org/LantavoXml.xsd")]
	[XmlRoot(Namespace = "http://tempuri.org/LantavoXml.xsd", IsNullable = true)]
	[DataContract(Name = "LantavoMediaType", Namespace = "http://tempuri.org/LantavoXml.xsd")]
	public class LantavoMediaType : LantavoMediaTypeBase, ILantavoUpdateFrom<LantavoMediaType>
	{
		/// <summary>
		/// Compares the current instance against other instance for value equality. Note: It is assumed that current instance and parameter <paramref name="other"/> both originate from the same Lantavo document.
		/// </summary>
		/// <param name="other">Instance to compare with.</param>
		/// <returns>True if both values are equal, false otherwise.</returns>
		public bool ValueEquals(LantavoMediaType other)
		{
			if (other == null)
			{
				return false;
			}

			if (ReferenceEquals(this, other))
			{
				return true;
			}

			bool equal = (MediaTypeParameter == other.MediaTypeParameter)
				&& (MediaSubTypeParameter == other.MediaSubTypeParameter)
				&& (MediaTypeName == other.MediaTypeName)
				&& (MediaTypeDisplayName == other.MediaTypeDisplayName)
				&& (MediaTypeId == other.MediaTypeId);

			return equal;
		}

		/// <summary>
		/// Compares the <see cref="LantavoMediaTypeBase.MediaTypeParameter"/> and <see cref="LantavoMediaTypeBase.MediaSubTypeParameter"/> for value equality.
		/// </summary>
		/// <param name="other">Instance to compare with.</param>
		/// <returns>True if both pairs are equal, false otherwise.</returns>
		public bool TypeAndSubTypeEquals(LantavoMediaType other)
		{
			if (other == null)
			{
				return false;
			}

			if (ReferenceEquals(this, other))
			{
				return true;
			}

			bool equal = (MediaTypeParameter == other.MediaTypeParameter)
				&& (MediaSubTypeParameter == other.MediaSubTypeParameter);

			return equal;
		}

		/// <summary>
		/// Updates the content from an other instance. This method guarantees that all properties are updated.
		/// </summary>
		/// <param name="other">Instance to extract properties from.</param>
		/// <exception cref="ArgumentNullException">If parameter "other" is null.</exception>
		public void UpdateFrom(LantavoMediaType other)
		{
			if (other == null)
			{
				throw new ArgumentNullException(nameof(other));
			}

			MediaTypeParameter = other.MediaTypeParameter;
			MediaSubTypeParameter = other.MediaSubTypeParameter;
			MediaTypeName = other.MediaTypeName;
			MediaTypeDisplayName = other.MediaTypeDisplayName;
			MediaTypeId = other.MediaTypeId;
		}

		/// <summary>
		/// Clones a given other by instantiation and update.
		/// </summary>
		/// <param name="other">Instance to extract properties from.</param>
		/// <returns>Cloned instance.</returns>
		public static LantavoMediaType CloneFrom(LantavoMediaType other)
		{
			if (other == null)
			{
				return null;
			}

			var e = new LantavoMediaType();
			e.UpdateFrom(other);
			return e;
		}

		/// <summary>
		/// Checks that the media type parameter is equal to <paramref name="mediaTypeParameter"/> parameter.
		/// </summary>
		/// <param name="mediaTypeParameter">Media type to compare.</param>
		/// <remarks>String comparison doesn't care about CI.</remarks>
		public bool FitsMainMediaType(string mediaTypeParameter)
		{
			StringComparison scmp = StringComparison.OrdinalIgnoreCase;

			return string.Compare(MediaTypeParameter, mediaTypeParameter, scmp) == 0;
		}

		/// <summary>
		/// Checks if given properties are equal to <paramref name="mediaTypeParameter"/> and <paramref name="mediaSubTypeParameter"/> parameters.
		/// </summary>
		/// <param name="mediaTypeParameter">Media type to compare.</param>
		/// <param name="mediaSubTypeParameter">Media subtype to compare.</param>
		/// <remarks>String comparison doesn't care about CI.</remarks>
		public bool FitsFullMediaType(string mediaTypeParameter, string mediaSubTypeParameter)
		{
			StringComparison scmp = StringComparison.OrdinalIgnoreCase;

			return string.Compare(MediaTypeParameter, mediaTypeParameter, scmp) == 0
				&& string.Compare(MediaSubTypeParameter, mediaSubTypeParameter, scmp) == 0;
		}

		/// <summary>
		/// Gets string representation of current instance.
		/// </summary>
		/// <returns>String digest of media type.</returns>
		public override string ToString()
		{
			string str = null;

			if (!string.IsNullOrWhiteSpace(MediaTypeDisplayName))
			{
				str = MediaTypeDisplayName;
			}

			if (str != null)
			{
				str += ", " + MediaTypeId.ToString(CultureInfo.InvariantCulture);
			}
			else
			{
				str = MediaTypeId.ToString(CultureInfo.InvariantCulture);
			}

			if (!string.IsNullOrWhiteSpace(MediaTypeParameter))
			{
				if (str != null)
				{
					str += ", " + MediaTypeParameter;
				}
				else
				{
					str = MediaTypeParameter;
				}
			}

			return str ?? base.ToString();
		}
	}
}
