/*
 * File type categories; Unknown is zero and the default, and Unreadable and Unlicensed sit beside
 * the format names.
 */
namespace De.Lantavo.Common
{
    public enum ScpFileType
    {
        Unknown,
        Raster,
        Hpgl,
        Postscript,
        Pdf,
        Dwf,
        LuraDoc,
        Unreadable,
        Unlicensed,
    }
}
