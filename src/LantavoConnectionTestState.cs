/*
 * Connection test states; Unknown is the zero default value.
 */
namespace De.Lantavo.Common
{
    public enum LantavoConnectionTestState
    {
        Unknown,
        Succeeded,
        Failed,
        InProgress
    }
}
