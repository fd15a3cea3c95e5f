/*
 * Icon keys for notification entries; only Unknown, at zero, is defined.
 */
namespace De.Lantavo.Common
{
    public enum ScpNotificationEntryIconKey
    {
        Unknown,
    }
}
