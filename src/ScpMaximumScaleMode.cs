/*
 * Modes for scaling to a maximum width, with Unknown at zero.
 */
namespace De.Lantavo.Common
{
    public enum ScpMaximumScaleMode
    {
        Unknown,
        LongEdgeToMaximumWidth,
        ShortEdgeToMaximumWidth,
        KeepOrientation,
    }
}
