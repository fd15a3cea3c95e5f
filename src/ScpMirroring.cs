/*
 * Mirroring states; besides MirrorNo and MirrorYAxis, Unknown, Undefined and Invalid are separate
 * values.
 */
namespace De.Lantavo.Common
{
    public enum ScpMirroring
    {
        Unknown,
        MirrorNo,
        MirrorYAxis,
        Undefined,
        Invalid,
    }
}
