/*
 * Preview sizes numbered 0, 1, 2 and 4, without the Flags attribute.
 */
namespace De.Lantavo.Common
{
    public enum LantavoStandardPreviewSize
    {
        None = 0,
        Small = 1,
        Middle = 2,
        Large = 4
    }
}
