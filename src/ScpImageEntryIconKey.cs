/*
 * Icon keys for image entries; Unknown, with value zero, is the only member.
 */
namespace De.Lantavo.Common
{
    public enum ScpImageEntryIconKey
    {
        Unknown,
    }
}
