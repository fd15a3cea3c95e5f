/*
 * The two power states, where Resume is the zero default.
 */
namespace De.Lantavo.Common
{
    public enum LantavoPowerMode
    {
        Resume,
        Suspend
    }
}
