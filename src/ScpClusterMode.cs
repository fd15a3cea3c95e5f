/*
 * Three cluster modes; Balanced is zero, so it is the default value.
 */
namespace De.Lantavo.Common
{
    public enum ScpClusterMode
    {
        Balanced,

        Smooth,

        Tones,
    }
}
