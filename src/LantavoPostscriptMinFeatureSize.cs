/*
 * Smallest PostScript feature size, from Default up to three pixels.
 */
namespace De.Lantavo.Common
{
    public enum LantavoPostscriptMinFeatureSize
    {
        Unknown,
        Default,
        OnePixel,
        TwoPixel,
        ThreePixel
    }
}
