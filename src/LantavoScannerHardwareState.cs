/*
 * One scanner hardware state; names mirror the activity and error flags, but these values are
 * sequential, not bits.
 */
namespace De.Lantavo.Common
{
    public enum LantavoScannerHardwareState
    {
        Unknown,
        ScannerReady,
        ScannerHardwareBusy,
        ScannerHardwareError,
        ScannerNotAccessible,
        ScannerDocumentJam,
        ScannerSleepMode,
        ScannerInitializing,
        ScannerLowerDocu
    }
}
