/*
 * Share kinds; Special is int.MinValue, the sign bit, apart from 0 to 3.
 */
namespace De.Lantavo.Common.FileSystem
{
    public enum LantavoShareType
    {
        Disk = 0x0000,
        Printer = 0x0001,
        Device = 0x0002,
        Ipc = 0x0003,

        Special = int.MinValue
    }
}
