/*
 * Icon keys for media presets: Unknown is zero and Default is 1.
 */
namespace De.Lantavo.Common
{
    public enum ScpMediaPresetIconKey
    {
        Unknown,
        Default,
    }
}
