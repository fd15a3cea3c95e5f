/*
 * Behaviors for the maximum image length; Unknown is the zero default value.
 */
namespace De.Lantavo.Common
{
    public enum LantavoMaximumImageLengthBehavior
    {
        Unknown,
        HoldPrint,
        CancelPrint,
        PrintCropped,
        IgnoreMaximumSize,
    }
}
