/*
 * Icon keys for file-name macros; only Unknown, with value zero, is defined.
 */
namespace De.Lantavo.Common
{
    public enum ScpFileNameMacroIconKey
    {
        Unknown,
    }
}
