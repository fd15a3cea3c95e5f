/*
 * Defines two image format enums: a broad list of formats numbered from zero, and a serializable
 * output subset whose explicit numbers leave gaps.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace De.Lantavo.Common
{
    public enum ScpImageDataFormat
    {
        Undefined,
        Bmp,
        Jpeg,
        Jpeg2000,
        Tiff,
        BigTiff,
        Gif,
        Pdf,
        Postscript,
        Iff,
        Tga,
        Pcx,
        Pcd,
        Png,
        Ldf,
    }

    /// <summary>
    /// The explicit values Jpeg 2, Tiff 4 and Pdf 7 match the positions of the same names in
    /// ScpImageDataFormat, while PdfA, CalG4 and Dwf take 15 to 17, past that enum's last value of
    /// 14.
    /// </summary>
    [DataContract]
    public enum ScpImageDataOutputFormat
    {
        [EnumMember]
        Undefined = 0,
        [EnumMember]
        Jpeg = 2,
        [EnumMember]
        Tiff = 4,
        [EnumMember]
        Pdf = 7,
        [EnumMember]
        PdfA = 15,
        [EnumMember]
        CalG4 = 16,
        [EnumMember]
        Dwf = 17
    }
}
