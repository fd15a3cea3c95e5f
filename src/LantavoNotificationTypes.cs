/*
 * Bit flags for notification kinds. Each of the sixteen members takes its own bit, from 1 up to 1
 * << 15, so kinds combine with |. No member has the value zero.
 */
using System;

namespace De.Lantavo.Common
{
    [Flags]
    public enum LantavoNotificationTypes
    {
        MediaEmpty = 1 << 0,
        TonerEmpty = 1 << 1,
        WasteFull = 1 << 2,
        PaperJam = 1 << 3,
        GeneralError = 1 << 4,
        JobReceived = 1 << 5,
        JobDone = 1 << 6,
        JobError = 1 << 7,
        MeterReport = 1 << 8,
        MaintenanceReport = 1 << 9,
        WebNearEnd = 1 << 10,
        TonerNearlyEmpty = 1 << 11,
        WebEmpty = 1 << 12,
        HardwareError = 1 << 13,
        Recovered = 1 << 14,
        Activities = 1 << 15,
    }
}
