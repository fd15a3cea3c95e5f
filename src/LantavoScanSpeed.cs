/*
 * Scan speed choices: Normal or Slow, with Unknown at zero.
 */
namespace De.Lantavo.Common
{
    public enum LantavoScanSpeed
    {
        Unknown,
        Normal,
        Slow
    }
}
