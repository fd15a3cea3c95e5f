/*
 * Horizontal alignment, with only Left and Right beside the zero Unknown.
 */
namespace De.Lantavo.Common
{
    public enum ScpHorizontalAlignment
    {
        Unknown,
        Left,
        Right,
    }
}
