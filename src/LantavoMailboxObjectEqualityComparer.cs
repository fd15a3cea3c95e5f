/*
 * Lets hashed collections of mailbox entries use the entries' own path-and-ID equality, with null
 * inputs handled here instead of in the entry methods.
 */
using System.Collections.Generic;

namespace De.Lantavo.Common
{
    /// <summary>
    /// Compares two <see cref="LantavoMailboxObject"/> and returns true if they are equal.
    /// </summary>
    public class LantavoMailboxObjectEqualityComparer : IEqualityComparer<LantavoMailboxObject>
    {
        /// <inheritdoc/>
        public bool Equals(LantavoMailboxObject x, LantavoMailboxObject y)
        {
            if (x == null || y == null)
            {
                // Two nulls count as equal; exactly one null never does.
                return x == null && y == null;
            }

            return x.Equals(y);
        }

        /// <inheritdoc/>
        public int GetHashCode(LantavoMailboxObject obj)
        {
            if (obj == null)
            {
                return 0;
            }

            return obj.GetHashCode();
        }
    }
}
