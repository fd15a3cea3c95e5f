/*
 * Icon keys for text entries; only the zero Unknown member exists.
 */
namespace De.Lantavo.Common
{
    public enum ScpTextEntryIconKey
    {
        Unknown,
    }
}
