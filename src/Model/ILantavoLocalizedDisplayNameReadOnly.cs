/*
 * Read-only localization key and display name of an object.
 */
namespace De.Lantavo.Common.Model
{
    public interface ILantavoLocalizedDisplayNameReadOnly
    {
        string LocalizationKey { get; }
        string DisplayName { get; }
    }
}
