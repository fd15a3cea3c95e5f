/*
 * Notification intervals; Unknown is the zero default value.
 */
namespace De.Lantavo.Common
{
    public enum LantavoNotificationInterval
    {
        Unknown,
        Monthly,
        Weekly,
        Biweekly,
        Daily
    }
}
