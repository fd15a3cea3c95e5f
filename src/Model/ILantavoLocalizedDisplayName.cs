/*
 * Makes the localization key and display name settable, hiding the read-only getters with new.
 */
namespace De.Lantavo.Common.Model
{
    public interface ILantavoLocalizedDisplayName : ILantavoLocalizedDisplayNameReadOnly
    {
        new string LocalizationKey { get; set; }
        new string DisplayName { get; set; }
    }
}
