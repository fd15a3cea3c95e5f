/*
 * Placement modes for output, with Unknown as the zero default.
 */
namespace De.Lantavo.Common
{
    public enum LantavoPlacementMode
    {
        Unknown,
        PlaceOnPrinter,
        PlaceOnPage,
        PlaceByBorder
    }
}
