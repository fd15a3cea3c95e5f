/*
 * Lists the application modes; None comes first, so it is the zero default value.
 */
namespace De.Lantavo.Common
{
    public enum ScpApplicationMode
    {
        None,
        Print,
        Copy,
        Scan,
        Rename
    }
}
