/*
 * Icon keys for stamp presets: Unknown or NoStamp.
 */
namespace De.Lantavo.Common
{
    public enum LantavoStampPresetIconKey
    {
        Unknown,
        NoStamp
    }
}
