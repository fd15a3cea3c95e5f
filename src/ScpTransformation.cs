/*
 * Transformations; OneToOne is zero and the default, while Unspecified, Invalid and NotUsed are
 * numbered 4, 6 and 7.
 */
namespace De.Lantavo.Common
{
    public enum ScpTransformation
    {
        OneToOne,
        ScaleToFit,
        OneToOnePlus,
        OneToOneMinus,
        Unspecified,
        AutomaticRotate,
        Invalid,
        NotUsed
    }
}
