/*
 * Rotation choices, including Automatic plus the Undefined and Invalid states.
 */
namespace De.Lantavo.Common
{
    public enum LantavoRotation
    {
        Unknown,
        RotateNo,
        Rotate90,
        Rotate180,
        Rotate270,
        Automatic,
        Undefined,
        Invalid
    }
}
