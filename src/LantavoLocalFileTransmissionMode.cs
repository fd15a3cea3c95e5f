/*
 * Local file transmission modes; Unknown is the zero default value.
 */
namespace De.Lantavo.Common
{
    public enum LantavoLocalFileTransmissionMode
    {
        Unknown,
        UseOriginalLocation,
        Copy,
        Upload,
    }
}
