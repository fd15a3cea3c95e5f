/*
 * Smallest PostScript line width, from Default up to three pixels.
 */
namespace De.Lantavo.Common
{
    public enum LantavoPostscriptMinLineWidth
    {
        Unknown,
        Default,
        OnePixel,
        TwoPixel,
        ThreePixel
    }
}
