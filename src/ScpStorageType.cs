/*
 * Kinds of storage location, with Unknown as the zero default.
 */
namespace De.Lantavo.Common
{
    public enum ScpStorageType
    {
        Unknown,
        Local,
        NetworkDrive,
        Ftp,
        Email,
        Cloud
    }
}
