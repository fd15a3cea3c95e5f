/*
 * States of a range value: inclusive, exclusive, undefined, or Unknown.
 */
namespace De.Lantavo.Common
{
    public enum LantavoRangeValueState
    {
        Unknown,
        Inclusive,
        Exclusive,
        Undefined
    }
}
