/*
 * Where glue lines go: none, by width, by height, or both.
 */
namespace De.Lantavo.Common
{
    public enum ScpGlueLine
    {
        NoLines,
        ByWidth,
        ByHeight,
        Both,
    }
}
