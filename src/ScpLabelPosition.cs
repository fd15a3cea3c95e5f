/*
 * Twelve label positions around the edges, each named side first; the left side lists Bottom
 * before Center, so LeftCenter has the highest value, 12.
 */
using System.ComponentModel.DataAnnotations;

namespace De.Lantavo.Common
{
    public enum ScpLabelPosition
    {
        Unknown,
        TopLeft,
        TopCenter,
        TopRight,
        RightTop,
        RightCenter,
        RightBottom,
        BottomRight,
        BottomCenter,
        BottomLeft,
        LeftTop,
        LeftBottom,
        LeftCenter,
    }
}
