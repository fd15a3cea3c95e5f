/*
 * Icon keys for main page size groups: Unknown is zero and Default is 1.
 */
namespace De.Lantavo.Common
{
    public enum ScpPageSizeMainGroupIconKey
    {
        Unknown,
        Default,
    }
}
