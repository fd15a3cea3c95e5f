namespace De.Lantavo.Common
{
    public enum LantavoReaderWriterLockSlimMode
    {
        Read,
        Upgradeable,
        Write
    }
}
