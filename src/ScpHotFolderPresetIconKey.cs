/*
 * Icon keys for hot folder presets; Unknown, at zero, is the only member.
 */
namespace De.Lantavo.Common
{
    public enum ScpHotFolderPresetIconKey
    {
        Unknown,
    }
}
