/*
 * Color spaces for a filter chain, numbered from Rgb at zero through BlackWhite at four.
 */
namespace De.Lantavo.Common
{
    public enum ScpFilterChainColorSpace
    {
        Rgb,

        Cmyk,

        Lab,

        Gray,

        BlackWhite,
    }
}
