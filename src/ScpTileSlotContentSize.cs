/*
 * Tile slot content sizes, from XXS at 1 to XXL at 7, with Unknown at zero.
 */
namespace De.Lantavo.Common
{
    public enum ScpTileSlotContentSize
    {
        Unknown,
        XXS,
        XS,
        S,
        M,
        L,
        XL,
        XXL,
    }
}
