/*
 * Separator sheet height is fixed or dynamic; Fixed is zero.
 */
namespace De.Lantavo.Common
{
    public enum LantavoSeparatorSheetHeightMode
    {
        Fixed,
        Dynamic
    }
}
