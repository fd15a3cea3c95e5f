/*
 * Antialiasing modes whose numbers equal their pixel count; Unknown is zero.
 */
namespace De.Lantavo.Common
{
    public enum LantavoPostscriptAntialiasingMode
    {
        Unknown = 0,
        None = 1,
        TwoPixel = 2,
        FourPixel = 4
    }
}
