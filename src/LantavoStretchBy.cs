/*
 * Stretching choices, from none to the lesser or greater dimension.
 */
namespace De.Lantavo.Common
{
    public enum LantavoStretchBy
    {
        NoStretch,
        StretchToBase,
        StretchToWidth,
        StretchToHeight,
        StretchToLesser,
        StretchToGreater
    }
}
