/*
 * The three job queues, pending, history and stored, with PendingJobs at zero.
 */
namespace De.Lantavo.Common
{
    public enum ScpJobQueue
    {
        PendingJobs,
        History,
        StoredJobs,
    }
}
