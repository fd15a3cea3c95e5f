/*
 * A relative position: None at zero, then Before or After.
 */
namespace De.Lantavo.Common
{
    public enum ScpNext
    {
        None,
        Before,
        After
    }
}
