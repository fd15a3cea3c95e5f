namespace De.Lantavo.Common
{
    /// <summary>
    /// The point of a page that an item is anchored to.
    /// </summary>
    public enum LantavoAnchorPage
    {
        TopLeft,
        TopCenter,
        TopRight,
        CenterLeft,
        CenterRight,
        BottomLeft,
        BottomCenter,
        BottomRight
    }
}
