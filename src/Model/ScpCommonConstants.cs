using System.Runtime.CompilerServices;

[assembly : InternalsVisibleTo("Scp.Common.Tests")]

namespace De.Lantavo.Common.Model
{
    /// <summary>
    /// Declaration of common constants of the Scp system.
    /// </summary>
    public static class ScpCommonConstants
    {
        /// <summary>
        /// Processing statuses for Coasting, excluding Intermediate (included are "Printing" and "PreparingToPrint")
        /// </summary>
        public const ScpProcessingStatuses ProcessingStatusesCoasting =
            ScpProcessingStatuses.Coasting |
            ScpProcessingStatuses.CoastingNoMedia |
            ScpProcessingStatuses.Printing |
            ScpProcessingStatuses.PreparingToPrint;

        /// <summary>
        /// Processing statuses that must be set instead of status Intermediate
        /// </summary>
        public const ScpProcessingStatuses ProcessingStatusesNotIntermediate =
            ScpProcessingStatuses.Paused |
            ScpProcessingStatuses.Waiting |
            ScpProcessingStatuses.Folding |
            ScpProcessingStatuses.Done |
            ScpProcessingStatuses.Canceled |
            ScpProcessingStatuses.Error |
            ScpProcessingStatuses.WasIntermediate |
            ScpProcessingStatuses.DoNotPrint |
            ScpProcessingStatuses.DoNotScan;

        /// <summary>
        /// Processing statuses for Finished
        /// </summary>
        public const ScpProcessingStatuses ProcessingStatusesFinished =
            ScpProcessingStatuses.Done |
            ScpProcessingStatuses.Canceled |
            ScpProcessingStatuses.Error |
            ScpProcessingStatuses.DoNotPrint |
            ScpProcessingStatuses.DoNotScan;

        /// <summary>
        /// Negation of statuses Done, Canceled or Error and ( DoNotPrint | DoNotScan )
        /// </summary>
        public const ScpProcessingStatuses ProcessingStatusesNotPending =
            ScpProcessingStatuses.Done |
            ScpProcessingStatuses.Canceled |
            ScpProcessingStatuses.Error |
            ScpProcessingStatuses.DoNotPrint |
            ScpProcessingStatuses.DoNotScan;

        /// <summary>
        /// Processing statuses for Open without DoNotPrint
        /// </summary>
        public const ScpProcessingStatuses ProcessingStatusesForOpenWithoutDoNotPrint =
            ScpProcessingStatuses.Paused |
            ScpProcessingStatuses.Waiting;

        /// <summary>
        /// Processing statuses for Open
        /// </summary>
        public const ScpProcessingStatuses ProcessingStatusesForOpen =
            ScpProcessingStatuses.Paused |
            ScpProcessingStatuses.Waiting |
            ScpProcessingStatuses.DoNotPrint |
            ScpProcessingStatuses.DoNotScan;

        /// <summary>
        /// Processing statuses for Hold
        /// </summary>
        public const ScpProcessingStatuses ProcessingStatusesForHold =
            (ScpProcessingStatuses)~0xB9003;

        /// <summary>
        /// Processing statuses for Resume
        /// </summary>
        public const ScpProcessingStatuses ProcessingStatusesForResume =
            ScpProcessingStatuses.Paused |
            ScpProcessingStatuses.Error;

        /// <summary>
        /// Processing statuses for RemoveFromPendingQueue
        /// </summary>
        public const ScpProcessingStatuses ProcessingStatusesForRemoveFromPendingQueue =
            (ScpProcessingStatuses)~0x1;

        /// <summary>
        /// Processing statuses for Delete
        /// </summary>
        public const ScpProcessingStatuses ProcessingStatusesForDelete =
            (ScpProcessingStatuses)~0x9201;

        /// <summary>
        /// Processing statuses for DeleteDirectly
        /// </summary>
        public const ScpProcessingStatuses ProcessingStatusesForDeleteDirectly =
            ScpProcessingStatuses.Paused |
            ScpProcessingStatuses.Waiting |
            ScpProcessingStatuses.Done |
            ScpProcessingStatuses.WasIntermediate |
            ScpProcessingStatuses.DoNotPrint |
            ScpProcessingStatuses.DoNotScan;

        /// <summary>
        /// Processing statuses for Move
        /// </summary>
        public const ScpProcessingStatuses ProcessingStatusesForMove =
            ScpProcessingStatuses.Opened |
            ScpProcessingStatuses.Paused |
            ScpProcessingStatuses.Waiting |
            ScpProcessingStatuses.DoNotPrint |
            ScpProcessingStatuses.DoNotScan;

        /// <summary>
        /// Processing statuses for InProcessing
        /// </summary>
        public const ScpProcessingStatuses ProcessingStatusesForInProcessing =
            ScpProcessingStatuses.Opened |
            ScpProcessingStatuses.Scheduling |
            ScpProcessingStatuses.PreparingForRip |
            ScpProcessingStatuses.Ripping |
            ScpProcessingStatuses.Sending |
            ScpProcessingStatuses.Coasting |
            ScpProcessingStatuses.Folding |
            ScpProcessingStatuses.Canceling |
            ScpProcessingStatuses.ScanProcessing |
            ScpProcessingStatuses.CoastingNoMedia |
            ScpProcessingStatuses.Printing |
            ScpProcessingStatuses.PreparingToPrint;

        /// <summary>
        /// Processing statuses for ReprintUndoneJobParts
        /// </summary>
        public const ScpProcessingStatuses ProcessingStatusesForReprintUndoneJobParts =
            ScpProcessingStatuses.Canceled |
            ScpProcessingStatuses.Error |
            ScpProcessingStatuses.DoNotPrint;

        /// <summary>
        /// Processing statuses for ProcessingByPrintService
        /// </summary>
        public const ScpProcessingStatuses ProcessingStatusesForProcessingByPrintService =
            ScpProcessingStatuses.Scheduled |
            ScpProcessingStatuses.QueuedForRip |
            ScpProcessingStatuses.PreparingForRip |
            ScpProcessingStatuses.Ripping |
            ScpProcessingStatuses.QueuedForPrint |
            ScpProcessingStatuses.Sending |
            ScpProcessingStatuses.Folding |
            ScpProcessingStatuses.Canceling;

        /// <summary>
        /// Processing statuses for ActivatingPrinter
        /// </summary>
        public const ScpProcessingStatuses ProcessingStatusesForActivatingPrinter =
            ScpProcessingStatuses.Scheduled |
            ScpProcessingStatuses.QueuedForRip |
            ScpProcessingStatuses.PreparingForRip |
            ScpProcessingStatuses.Ripping |
            ScpProcessingStatuses.QueuedForPrint |
            ScpProcessingStatuses.Sending;

        /// <summary>
        /// Processing statuses, for which cleaning has to be done
        /// </summary>
        public const ScpProcessingStatuses ProcessingStatusesForCleaning =
            (ScpProcessingStatuses)~0xAD806;

        /// <summary>
        /// Identifier of Hdi driver
        /// </summary>
        public const string HdiDriverIdentifier = "HDI";

        /// <summary>
        /// The file describing the list of files of the Graphics Engine
        /// </summary>
        public const string GraphicsEngineFileListXml = "GraphicsEngineFiles.xml";

        /// <summary>
        /// The name of demo printer driver
        /// </summary>
        public const string DemoPrinterFolder = "DemoPrinter";
    }
}
