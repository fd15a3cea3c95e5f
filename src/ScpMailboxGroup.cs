namespace De.Lantavo.Common
{
    public enum ScpMailboxGroup
    {
        Unknown,
        Local,
        NetworkDrive,
        Ftp,
        Email,
        Cloud
    }
}
