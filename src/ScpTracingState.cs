/*
 * Tracing states, with None at zero and the other members naming areas to trace, up to
 * LogHpglCommands at eight.
 */
namespace De.Lantavo.Common
{
    public enum ScpTracingState
    {
        None,
        Configuration,
        CheckCustodianForAllClients,
        HighAvailability,
        DataFlow,
        DB,
        DbItemSigZero,
        ZipProgress,
        LogHpglCommands
    }
}
