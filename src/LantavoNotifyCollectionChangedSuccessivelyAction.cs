/*
 * Successive collection change actions; Add is the zero default value.
 */
namespace De.Lantavo.Common
{
    public enum LantavoNotifyCollectionChangedSuccessivelyAction
    {
        Add,
        Remove,
        Replace,
    }
}
