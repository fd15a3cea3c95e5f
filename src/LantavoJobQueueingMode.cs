/*
 * Job queueing modes; Unknown is the zero default value.
 */
namespace De.Lantavo.Common
{
    public enum LantavoJobQueueingMode
    {
        Unknown,
        QueueInPrinter,
        PrintOnlyCompleteJobs,
        PrintEverythingPrintable,
    }
}
