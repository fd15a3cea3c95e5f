/*
 * An idle or in-progress state, with Unknown as the zero default.
 */
namespace De.Lantavo.Common
{
    public enum ScpIdleProgressState
    {
        Unknown,
        Idle,
        InProgress
    }
}
