/*
 * Queue status bits: Paused is 1, UrgentJobsOnly is 2, and both set together is 3.
 */
using System;

namespace De.Lantavo.Common
{
    [Flags]
    public enum ScpPendingJobsQueueStatus
    {
        Paused = 1 << 0,

        UrgentJobsOnly = 1 << 1,
    }
}
