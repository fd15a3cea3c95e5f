/*
 * Reasons a job waits, as power-of-two flags so several reasons can be held in one value.
 */
using System;

namespace De.Lantavo.Common
{
    [Flags]
    public enum LantavoWaitingReasons
    {
        PrinterBusy = 1,
        PrinterNotAvailable = 2,
        PrinterHasError = 4,
        PrinterPaused = 8,
        PrinterInConfiguration = 16,
        RequestedMediaNotInstalled = 32,
        MediaSizeNotAvailable = 64,
        RequestedMediaAndSizeNotAvailable = 128,
        FolderNotAvailable = 256,
        MaximumSizeExceeded = 512,
        SecurityTokenRequired = 1024,
        UserAuthenticationRequired = 2048,
        WastageExceeded = 4096,
        /// <summary>
        /// With InsecureJob at 8192 the fourteen flags together total 16383.
        /// </summary>
        InsecureJob = 8192
    }
}
