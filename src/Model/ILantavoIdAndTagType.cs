/*
 * Adds a settable Id and tag type to a localized display name.
 */
namespace De.Lantavo.Common.Model
{
    public interface ILantavoIdAndTagType : ILantavoLocalizedDisplayName
    {
        int Id { get; set; }

        LantavoTagType TagType { get; set; }
    }
}
