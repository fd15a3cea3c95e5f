/*
 * Toner settings: Normal is 1 and Draft is 2, then Toner4 to Toner6 take the values 3 to 5.
 */
namespace De.Lantavo.Common
{
    public enum ScpToner
    {
        Unknown,
        Normal,
        Draft,
        Toner4,
        Toner5,
        Toner6,
    }
}
