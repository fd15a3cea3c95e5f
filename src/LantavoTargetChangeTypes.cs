/*
 * Flags naming what changed on a target, as powers of two from 1 to 8192, so one value can report
 * several changes.
 */
using System;

namespace De.Lantavo.Common
{
    [Flags]
    public enum LantavoTargetChangeTypes
    {
        /// <summary>
        /// Test a combined value with a bitwise AND or HasFlag rather than equality.
        /// </summary>
        TargetDeleted = 1,
        TargetAdded = 2,
        TargetModified = 4,
        LoadedMediaIdsChanged = 8,
        LoadedMediaSizesChanged = 16,
        PrinterListChanged = 32,
        AvailabilityChanged = 64,
        TargetStateChanged = 128,
        TargetInConfigurationChanged = 256,
        TargetPausedChanged = 512,
        FolderChanged = 1024,
        HostPrinterChanged = 2048,
        MaximumSizeChanged = 4096,
        PlacementChanged = 8192
    }
}
