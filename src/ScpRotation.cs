/*
 * Rotation steps; because Unknown takes zero, Value0 is 1 and Value270 is 4.
 */
namespace De.Lantavo.Common
{
    public enum ScpRotation
    {
        Unknown,
        Value0,
        Value90,
        Value180,
        Value270,
    }
}
