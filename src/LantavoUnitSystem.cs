/*
 * Measurement unit system: metric, imperial or Unknown at zero.
 */
namespace De.Lantavo.Common
{
    public enum LantavoUnitSystem
    {
        Unknown,
        Metric,
        Imperial
    }
}
