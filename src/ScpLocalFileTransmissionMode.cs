namespace De.Lantavo.Common
{
    public enum ScpLocalFileTransmissionMode
    {
        Unknown,
        UseOriginalLocation,
        Copy,
        Upload,
    }
}
