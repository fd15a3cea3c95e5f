/*
 * Orientation values; Unknown is the zero default value.
 */
namespace De.Lantavo.Common
{
    public enum LantavoOrientation
    {
        Unknown,
        Portrait,
        Landscape,
        AutomaticEven,
        AutomaticOdd,
        Undefined,
    }
}
