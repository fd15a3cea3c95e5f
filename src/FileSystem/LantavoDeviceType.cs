namespace De.Lantavo.Common.FileSystem
{
    /// <summary>
    /// Represents the types of device.
    /// </summary>
    public enum LantavoDeviceType
    {
        Unknown,

        /// <summary>
        /// File System files like USB drives, network drives ...
        /// </summary>
        FileSystem,

        /// <summary>
        /// LANTAVO internal mailboxes
        /// </summary>
        Mailbox
    }
}
