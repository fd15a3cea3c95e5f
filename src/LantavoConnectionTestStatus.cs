/*
 * Lists the outcomes of a connection test; the default enum value, zero, maps to Unknown.
 */
namespace De.Lantavo.Common
{
    public enum LantavoConnectionTestStatus
    {
        /// <remarks>
        /// Per convention, the first status in the enumeration must be undefined.
        /// </remarks>
        Unknown = 0,
        Succeeded = 1,
        Failed = 2,
        InProgress = 3,
    }
}
