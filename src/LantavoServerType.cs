/*
 * Server types, with Unknown as the zero default value.
 */
namespace De.Lantavo.Common
{
    public enum LantavoServerType
    {
        Unknown,
        PrinterMachine,
        ClientOffline,
        ClientScanOnly,
        ClientPrintDemo
    }
}
