/*
 * Actions on a job item: hold, release or delete it, restart it fully or only its undone part, or
 * take it out of the pending queue.
 */
namespace De.Lantavo.Common
{
    public enum ScpJobItemModification
    {
        HoldJob,
        ReleaseJob,
        DeleteJob,
        RestartCompletely,
        RestartOnlyUndone,
        RemoveFromPendingQueue,
        RemoveFromPendingQueueWithoutDeletion,
    }
}
