/*
 * Outcome of changing a system setting: success, failure or reboot required.
 */
namespace De.Lantavo.Common
{
    public enum LantavoSystemSettingResult
    {
        Success,
        Failure,
        RebootRequired
    }
}
