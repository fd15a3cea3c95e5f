/*
 * Mailbox icon keys: Unknown is zero, Default is 1 and DropBox is 2.
 */
namespace De.Lantavo.Common
{
    public enum ScpMailboxInfoIconKey
    {
        Unknown,
        Default,
        DropBox,
    }
}
