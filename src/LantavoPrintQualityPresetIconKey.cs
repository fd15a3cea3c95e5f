/*
 * Icon keys for print quality presets; Unknown is the zero default.
 */
namespace De.Lantavo.Common
{
    public enum LantavoPrintQualityPresetIconKey
    {
        Unknown,
        Line,
        LinePhoto,
        Photo
    }
}
