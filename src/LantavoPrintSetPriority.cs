/*
 * Print set priority levels, Low to High after Unknown at zero.
 */
namespace De.Lantavo.Common
{
    public enum LantavoPrintSetPriority
    {
        Unknown,
        Low,
        Medium,
        High
    }
}
