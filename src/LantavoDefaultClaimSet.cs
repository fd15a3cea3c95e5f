/*
 * Claim set that passes a claim sequence or array to its base class and enumerates by handing out
 * the enumerator of the Claims collection.
 */
using System.Collections.Generic;

namespace De.Lantavo.Common
{
    public class LantavoDefaultClaimSet : LantavoClaimSet
    {
        public LantavoDefaultClaimSet(IEnumerable<LantavoClaim> claims)
            : base(claims)
        {
        }

        public LantavoDefaultClaimSet(params LantavoClaim[] claims)
            : base(claims)
        {
        }

        public override IEnumerator<LantavoClaim> GetEnumerator()
        {
            // The cast picks the generic enumerator, so iteration yields LantavoClaim items.
            return ((IEnumerable<LantavoClaim>)Claims).GetEnumerator();
        }

    }
}
