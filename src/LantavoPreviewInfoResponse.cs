/*
 * Serializable data contract describing a preview image's layout and resolution: rows, samples per
 * row, colour channels, bit depth, bytes per row, colour model, and horizontal and vertical DPI.
 */
using System.Runtime.Serialization;

namespace De.Lantavo.Common
{
    [DataContract(IsReference = true)]
    public class LantavoPreviewInfoResponse
    {
        /// <summary>
        /// Ganze Fläche
        /// </summary>
        [DataMember]
        public uint RowsPerImage { get; set; }

        [DataMember]
        public uint SamplesPerRow { get; set; }

        [DataMember]
        public uint ColorsPerSample { get; set; }

        [DataMember]
        public uint BitsPerColor { get; set; }

        [DataMember]
        public uint BytesPerRow { get; set; }

        [DataMember]
        public LantavoColorModel ColorModel { get; set; }

        [DataMember]
        public double DpiX { get; set; }

        [DataMember]
        public double DpiY { get; set; }
    }
}
