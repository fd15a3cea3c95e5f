/*
 * HPGL RTL raster modes, numbered from None at zero up to Fine at three.
 */
namespace De.Lantavo.Common
{
    public enum ScpHpglRtlRasterMode
    {
        None,
        Coarse,
        Medium,
        Fine,
    }
}
