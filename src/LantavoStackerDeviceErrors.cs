namespace De.Lantavo.Common
{
    /// <summary>
    /// Possible errors from the paper stacker device
    /// </summary>
    public enum LantavoStackerDeviceErrors
    {
        CommunicationError,
        DeviceOffline,
        DoorOpen,
        PaperFull,
        PaperJam
    }
}
