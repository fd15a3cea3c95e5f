/*
 * Stamp merging methods: opaque, transparent or Invers, after Unknown at zero.
 */
namespace De.Lantavo.Common
{
    public enum LantavoStampMergingMethod
    {
        Unknown,
        Opaque,
        Transparent,
        Invers
    }
}
