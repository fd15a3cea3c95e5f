/*
 * Scan quality levels from Draft to Quality, Unknown being zero.
 */
namespace De.Lantavo.Common
{
    public enum LantavoScanQuality
    {
        Unknown,
        Draft,
        Normal,
        Quality
    }
}
