/*
 * Two counter reset targets; ResetToPrinter is zero and therefore the default.
 */
namespace De.Lantavo.Common
{
    public enum ScpHostPrinterCounterReset
    {
        ResetToPrinter,
        ResetToController,
    }
}
