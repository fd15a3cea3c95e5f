/*
 * Dither modes for PostScript output, starting from Unknown at zero.
 */
namespace De.Lantavo.Common
{
    public enum LantavoPostscriptDitherModeEx
    {
        Unknown,
        Default,
        Line,
        MixPhoto,
        MixLine,
        Tempered,
        Stochastic,
        DoubleDot,
        ForceBlack
    }
}
