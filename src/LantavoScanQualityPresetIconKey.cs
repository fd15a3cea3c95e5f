/*
 * Icon keys for scan quality presets, same names and values as print.
 */
namespace De.Lantavo.Common
{
    public enum LantavoScanQualityPresetIconKey
    {
        Unknown,
        Line,
        LinePhoto,
        Photo
    }
}
