/*
 * Gathers the enums that describe fonts: the entry icon key, where a font comes from, and its
 * stretch, style and weight. None of them sets explicit values, so each member's number is its
 * position counted from zero; for example, Normal stretch is 4 and Bold weight is 9.
 */
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;

namespace De.Lantavo.Common
{
    public enum ScpFontEntryIconKey
    {
        Unknown,
    }

    public enum ScpFontSource
    {
        Unknown,
        System,
        GS,
    }

    public enum ScpFontStretch
    {
        UltraCondensed,
        ExtraCondensed,
        Condensed,
        SemiCondensed,
        Normal,
        Medium,
        SemiExpanded,
        Expanded,
        ExtraExpanded,
        UltraExpanded,
    }

    public enum ScpFontStyle
    {
        Normal,
        Italic,
        Oblique,
    }

    /// <summary>
    /// Synonym pairs such as ExtraLight and UltraLight get separate numbers, so comparing values
    /// treats them as different weights.
    /// </summary>
    public enum ScpFontWeight
    {
        Thin,
        ExtraLight,
        UltraLight,
        Light,
        Normal,
        Regular,
        Medium,
        DemiBold,
        SemiBold,
        Bold,
        ExtraBold,
        UltraBold,
        Black,
        Heavy,
        ExtraBlack,
        UltraBlack
    }
}
