/*
 * Sharpening and smoothing modes; NoMode is the zero default.
 */
namespace De.Lantavo.Common
{
    public enum LantavoSharpSmoothMode
    {
        NoMode,
        Sharp,
        Smooth,
        AdaptiveSharpSmooth
    }
}
