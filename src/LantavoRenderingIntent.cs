/*
 * Rendering intents for color conversion, with Unknown as zero default.
 */
namespace De.Lantavo.Common
{
    public enum LantavoRenderingIntent
    {
        Unknown,
        Perceptual,
        Absolute,
        Relative,
        Saturation,
        Embedded
    }
}
