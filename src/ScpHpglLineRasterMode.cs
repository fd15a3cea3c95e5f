/*
 * HPGL line raster modes have no Coarse member, so Medium is 1 here but 2 in ScpHpglRtlRasterMode.
 */
namespace De.Lantavo.Common
{
    public enum ScpHpglLineRasterMode
    {
        None,
        Medium,
        Fine,
    }
}
