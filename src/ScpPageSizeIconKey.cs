/*
 * Icon keys for page sizes: Unknown is zero and Default is 1.
 */
namespace De.Lantavo.Common
{
    public enum ScpPageSizeIconKey
    {
        Unknown,
        Default,
    }
}
