namespace De.Lantavo.Common
{
    /// <summary>
    /// The color model of a preview image.
    /// </summary>
    public enum LantavoColorModel
    {
        Unknown
    }
}
