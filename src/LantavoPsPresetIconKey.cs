/*
 * Icon keys for PostScript presets; Unknown is the only value.
 */
namespace De.Lantavo.Common
{
    public enum LantavoPsPresetIconKey
    {
        Unknown
    }
}
