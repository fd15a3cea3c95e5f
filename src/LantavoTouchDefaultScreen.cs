/*
 * The screen the touch interface opens on by default, or Unknown.
 */
namespace De.Lantavo.Common
{
    public enum LantavoTouchDefaultScreen
    {
        Unknown,
        HomeScreen,
        MonoPrint,
        MonoCopy,
        MonoScan,
        ColorPrint,
        ColorCopy,
        ColorScan,
        JobQueue
    }
}
