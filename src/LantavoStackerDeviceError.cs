/*
 * Errors a stacker device can report; CommunicationError is the zero value.
 */
namespace De.Lantavo.Common
{
    public enum LantavoStackerDeviceError
    {
        CommunicationError,
        DeviceOffline,
        DoorOpen,
        PaperFull,
        PaperJam
    }
}
