/*
 * Page ordering for a job, with Undefined as the zero default.
 */
namespace De.Lantavo.Common
{
    public enum ScpJobOrdering
    {
        Undefined,
        Standard,
        Reverse,
        FirstPageOnTop,
        LastPageOnTop,
    }
}
