/*
 * Wraps a fixed sequence of claims. Either constructor copies its input into a list, and both
 * enumerators walk that list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace De.Lantavo.Common {
  /// <summary>
  /// A set of claims. This is the information which the HOST provides about the user to the CLIENTS.
  /// </summary>
  public class LantavoClaimSet : IEnumerable<LantavoClaim> {
    #region Properties
    /// <summary>
    /// All individual claims in a set.
    /// </summary>
    protected IList<LantavoClaim> Claims { get; private set; }
    #endregion

    #region Constructor
    /// <summary>
    /// Create a claimset with a number of different claims.
    /// </summary>
    /// <param name="claims">The claims.</param>
    public LantavoClaimSet(IEnumerable<LantavoClaim> claims) {
      // A null source is rejected. Null elements inside it are kept as they are.
      if (claims == null) {
        throw new ArgumentNullException("claims");
      }
      // ToList copies the source, so later changes to it do not reach this set, and a lazy source
      // is enumerated only once, here.
      this.Claims = claims.ToList();
    }

    /// <summary>
    /// Standard constructor
    /// </summary>
    /// <param name="claims">The claims.</param>
    public LantavoClaimSet(params LantavoClaim[] claims) {
      // This check catches an explicit null array. Calling with no arguments passes an empty array
      // and gives an empty set.
      if (claims == null) {
        throw new ArgumentNullException("claims");
      }
      this.Claims = claims.ToList();
    }
    #endregion

    #region IEnumerable<LantavoClaim> Members
    /// <summary>
    /// Returns the enumerator.
    /// </summary>
    /// <returns>The enumerator over the claims.</returns>
    public virtual IEnumerator<LantavoClaim> GetEnumerator() {
      return Claims.GetEnumerator();
    }

    #endregion

    #region IEnumerable Members

    /// <summary>
    /// The non-generic enumerator walks the same list, so both forms yield the same claims in the
    /// same order.
    /// </summary>
    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
      return Claims.GetEnumerator();
    }

    #endregion
  }
}
