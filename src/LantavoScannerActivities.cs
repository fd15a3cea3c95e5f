/*
 * Scanner activity flags as powers of two, so several can be combined.
 */
using System;

namespace De.Lantavo.Common
{
    [Flags]
    public enum LantavoScannerActivities
    {
        ButtonScanRequestPressed = 1,
        ScannerReady = 2,
        ScannerHardwareBusy = 4,
        ScannerSleepMode = 8,
        ScannerInitializing = 16
    }
}
