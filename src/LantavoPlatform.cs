/*
 * Platform bitness, where None, the zero default, means no platform.
 */
namespace De.Lantavo.Common
{
    public enum LantavoPlatform
    {
        None,
        Platform32Bit,
        Platform64Bit
    }
}
