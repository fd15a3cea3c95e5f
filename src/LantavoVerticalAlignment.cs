/*
 * Vertical alignment, top or bottom, with Unknown at zero.
 */
namespace De.Lantavo.Common
{
    public enum LantavoVerticalAlignment
    {
        Unknown,
        Top,
        Bottom
    }
}
