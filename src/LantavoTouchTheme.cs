/*
 * Visual themes for the touch interface; Classic is the zero default.
 */
namespace De.Lantavo.Common
{
    public enum LantavoTouchTheme
    {
        Classic,
        Dark,
        Colorful
    }
}
