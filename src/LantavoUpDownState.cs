/*
 * Up or down state, with Unknown as the zero default.
 */
namespace De.Lantavo.Common
{
    public enum LantavoUpDownState
    {
        Unknown,
        Up,
        Down
    }
}
