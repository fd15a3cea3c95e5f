/*
 * Icon keys for placeholders; Unknown, at zero, is the only member.
 */
namespace De.Lantavo.Common
{
    public enum ScpPlaceholderIconKey
    {
        Unknown,
    }
}
