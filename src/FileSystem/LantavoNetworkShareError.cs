/*
 * Outcomes of a network share operation, where None means no error.
 */
namespace De.Lantavo.Common.FileSystem
{
    public enum LantavoNetworkShareError
    {
        None,

        HostNotFound,

        InvalidHostName,

        GeneralError,
        AccessDenied,
        SystemNotSupported
    }
}
