/*
 * Which lock a ReaderWriterLockSlim scope holds: read, upgradeable read or write.
 */
namespace De.Lantavo.Common
{
    public enum ScpReaderWriterLockSlimMode
    {
        Read,
        Upgradeable,
        Write
    }
}
