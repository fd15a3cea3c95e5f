/*
 * Ways to scale output: by height, width, edge, factor, page or maximum.
 */
namespace De.Lantavo.Common
{
    public enum LantavoScaleBy
    {
        Unknown,
        ScaleByHeight,
        ScaleByWidth,
        ScaleToPage,
        ScaleByFactor,
        ScaleByShortEdge,
        ScaleByLongEdge,
        ScaleToMaximum
    }
}
