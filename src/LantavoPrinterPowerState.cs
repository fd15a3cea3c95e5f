namespace De.Lantavo.Common
{
    public enum LantavoPrinterPowerState
    {
        Unknown,
        Idle,
        WarmSleep,
        ColdSleep
    }
}
