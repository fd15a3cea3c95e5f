/*
 * Stages and outcomes of a printer job, numbered in listed order from Unknown at zero;
 * WaitingForMedia comes last, after the end states.
 */
namespace De.Lantavo.Common
{
    public enum LantavoPrinterJobStatusType
    {
        Unknown,
        Sending,
        QueuedAtPrinter,
        Preparing,
        Printing,
        Drying,
        Measuring,
        Finishing,
        Folding,
        DoneButNotAccounted,
        Done,
        Failed,
        Canceled,
        Unsupported,
        CanceledByUser,
        WaitingForMedia
    }
}
