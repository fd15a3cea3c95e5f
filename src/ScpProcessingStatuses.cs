/*
 * Bit flags for a job's processing stages and markers. Each member is a distinct power of two, so
 * several can be combined: Paused together with Error is 2 + 32768 = 32770, and None is zero.
 */
using System;

namespace De.Lantavo.Common
{
    [Flags]
    public enum ScpProcessingStatuses
    {
        None = 0,
        Opened = 1,
        Paused = 2,
        Waiting = 4,
        Scheduling = 8,
        Scheduled = 16,
        QueuedForRip = 32,
        PreparingForRip = 64,
        Ripping = 128,
        QueuedForPrint = 256,
        Sending = 512,
        Coasting = 1024,
        Folding = 2048,
        Done = 4096,
        Canceling = 8192,
        Canceled = 16384,
        Error = 32768,
        WasIntermediate = 65536,
        DoNotPrint = 131072,
        ScanProcessing = 262144,
        DoNotScan = 524288,
        Uploading = 1048576,
        CoastingNoMedia = 2097152,
        Printing = 4194304,
        PreparingToPrint = 8388608
    }
}
