/*
 * Icon keys for folding presets: Unknown is zero, then NoFolding is 1 and Default is 2.
 */
namespace De.Lantavo.Common
{
    public enum ScpFoldingPresetIconKey
    {
        Unknown,
        NoFolding,
        Default
    }
}
