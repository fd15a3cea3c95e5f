namespace De.Lantavo.Common
{
    public enum ScpMaximumImageLengthBehavior
    {
        Unknown,
        HoldPrint,
        CancelPrint,
        PrintCropped,
        IgnoreMaximumSize,
    }
}
