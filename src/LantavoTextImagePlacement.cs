/*
 * Where text sits relative to its image, or Unknown at zero.
 */
namespace De.Lantavo.Common
{
    public enum LantavoTextImagePlacement
    {
        Unknown,
        TextIsRight,
        TextIsLeft,
        TextIsTop,
        TextIsBottom,
        TextIsCenter
    }
}
