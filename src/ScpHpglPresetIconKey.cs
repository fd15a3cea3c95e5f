/*
 * Icon keys for HPGL presets; only the zero Unknown member exists.
 */
namespace De.Lantavo.Common
{
    public enum ScpHpglPresetIconKey
    {
        Unknown,
    }
}
