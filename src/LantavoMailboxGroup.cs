/*
 * Mailbox groups; Unknown is the zero default value.
 */
namespace De.Lantavo.Common
{
    public enum LantavoMailboxGroup
    {
        Unknown,
        Local,
        NetworkDrive,
        Ftp,
        Email,
        Cloud
    }
}
