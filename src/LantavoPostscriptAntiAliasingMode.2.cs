namespace De.Lantavo.Common
{
    /// <summary>
    /// Possible pixel scalar
    /// </summary>
    public enum LantavoPostscriptAntiAliasingMode
    {
        Unknown,
        None,
        TwoPixel,
        FourPixel = 4
    }
}
