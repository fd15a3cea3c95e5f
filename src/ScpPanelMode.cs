/*
 * Paneling modes: none, by size or by count, individual, or automatic by count or by size.
 */
namespace De.Lantavo.Common
{
    public enum ScpPanelMode
    {
        Unknown,
        NoPaneling,
        BySize,
        ByCount,
        Individual,
        AutomaticByCount,
        AutomaticBySize
    }
}
