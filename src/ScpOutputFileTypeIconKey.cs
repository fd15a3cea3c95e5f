/*
 * Icon keys for output file types; they count up from zero, so Jpeg is 1 here but 2 in
 * ScpImageDataOutputFormat.
 */
using System.CodeDom.Compiler;

namespace De.Lantavo.Common
{
    public enum ScpOutputFileTypeIconKey
    {
        Unknown,
        Jpeg,
        Pdf,
        Tiff,
        CalG4,
        Pdfa,
        Dwf,
    }
}
