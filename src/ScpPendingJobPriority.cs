/*
 * Pending job priorities rise from Low at 1 to Urgent at 4, with Unknown at zero.
 */
namespace De.Lantavo.Common
{
    public enum ScpPendingJobPriority
    {
        Unknown,
        Low,
        Normal,
        High,
        Urgent
    }
}
