/*
 * Results of a WMI call with explicit values; Fail is -1.
 */
namespace De.Lantavo.Common
{
    public enum LantavoWmiResult
    {
        Success = 0,
        RebootRequired = 1,
        Fail = -1,
        NotPermitted = 5
    }
}
