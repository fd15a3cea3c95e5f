namespace De.Lantavo.Common
{
    public enum ScpJobQueueingMode
    {
        Unknown,
        QueueInPrinter,
        PrintOnlyCompleteJobs,
        PrintEverythingPrintable,
    }
}
