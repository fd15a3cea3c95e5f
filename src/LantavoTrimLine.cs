/*
 * Trim line choices; Invalid is -1, NoLine 0 and Hairline 1.
 */
namespace De.Lantavo.Common
{
    public enum LantavoTrimLine
    {
        Invalid = -1,
        NoLine = 0,
        Hairline = 1
    }
}
