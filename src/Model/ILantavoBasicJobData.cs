/*
 * Basic read-only job data: id, owner, user SID and accounting fields.
 */
namespace De.Lantavo.Common.Model
{
    public interface ILantavoBasicJobData
    {
        long Id { get; }
        string JobOwner { get; }
        string UserSid { get; }
        string AccountingProject { get; }
        string AccountingDepartment { get; }
    }
}
