/*
 * Host printer media size modes; Unknown is the zero default value.
 */
namespace De.Lantavo.Common
{
    public enum LantavoHostPrinterMediaSizeMode
    {
        Unknown,
        PreferAvailableMediaSize,
        BestFittingMediaSize,
    }
}
