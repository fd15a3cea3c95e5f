/*
 * Printer power states, used as keys for per-state idle times.
 */
namespace De.Lantavo.Common
{
    public enum ScpPrinterPowerState
    {
        Unknown,
        Idle,
        WarmSleep,
        ColdSleep
    }
}
