/*
 * Process states run from None, the zero default, through InProgress to Done or Error.
 */
namespace De.Lantavo.Common
{
    public enum ScpGeneralProcessState
    {
        None,
        InProgress,
        Done,
        Error,
    }
}
