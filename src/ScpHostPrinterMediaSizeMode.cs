namespace De.Lantavo.Common
{
    public enum ScpHostPrinterMediaSizeMode
    {
        Unknown,
        PreferAvailableMediaSize,
        BestFittingMediaSize,
    }
}
