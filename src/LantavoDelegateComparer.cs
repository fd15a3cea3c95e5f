/*
 * Turns a caller-supplied two-argument predicate into an EqualityComparer, so APIs that take a
 * comparer can match items by custom rules. GetHashCode always throws, so the comparer works only
 * where Equals alone is used, not in hash-based collections or lookups.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.CodeDom.Compiler;

namespace De.Lantavo.Common
{
    /// <summary>
    /// Provides an EqualityComparer that uses the given delegate for comparison.
    /// </summary>
    /// <typeparam name="TTypeToCompare">The type of the type to compare.</typeparam>
    public class LantavoDelegateComparer<TTypeToCompare> : EqualityComparer<TTypeToCompare>, IEqualityComparer<TTypeToCompare>
    {
        #region Constants and Fields
        private readonly Func<TTypeToCompare, TTypeToCompare, bool> _predicate;
        #endregion

        #region Constructors and Destructors

        public LantavoDelegateComparer(Func<TTypeToCompare, TTypeToCompare, bool> predicate)
        {
            // The predicate is stored without a null check, and a null one surfaces as an
            // exception on the first Equals call.
            this._predicate = predicate;
        }
        #endregion

        #region Public Methods and Operators

        public override bool Equals(TTypeToCompare x, TTypeToCompare y)
        {
            return _predicate(x, y);
        }

        public override int GetHashCode(TTypeToCompare obj)
        {
            // The message is traced before throwing, so a hash-based use is recorded even if the
            // exception is swallowed.
            var errorMessage = LantavoNewToolsPortable.ExceptionFormat("{0}.GetHashCode was called although it is not implemented.", typeof(LantavoDelegateComparer<TTypeToCompare>).Name);
            LantavoTracer.TraceThisCannotHappen(errorMessage);
            throw new NotImplementedException(errorMessage);
        }
        #endregion
    }
}
