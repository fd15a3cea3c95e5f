namespace De.Lantavo.Common
{
    public enum ScpNotificationInterval
    {
        Unknown,
        Monthly,
        Weekly,
        Biweekly,
        Daily
    }
}
