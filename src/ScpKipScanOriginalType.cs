/*
 * Kinds of scan original: line, line with photo, or photo, after the zero Unknown.
 */
namespace De.Lantavo.Common
{
    public enum ScpKipScanOriginalType
    {
        Unknown,
        Line,
        LinePhoto,
        Photo,
    }
}
