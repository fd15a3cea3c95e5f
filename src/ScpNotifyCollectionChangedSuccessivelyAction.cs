namespace De.Lantavo.Common
{
    public enum ScpNotifyCollectionChangedSuccessivelyAction
    {
        Add,
        Remove,
        Replace,
    }
}
