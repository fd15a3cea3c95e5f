/*
 * Equality comparer that treats two objects as equal when the values Transformer derives from them
 * are equal, so sets and dictionaries can key objects by one derived value. For example, with a
 * transformer that returns an Id, two distinct objects with Id 5 count as equal and hash alike.
 */
using System;
using System.Collections.Generic;

namespace De.Lantavo.Common
{
    public class LantavoTransformationComparer<TSource, TResult> : EqualityComparer<TSource> 
                                                              where TSource : class
                                                              where TResult : IEquatable<TResult>
    {
        public Func<TSource, TResult> Transformer { get; private set; }

        public LantavoTransformationComparer(Func<TSource, TResult> transformer)
        {
            this.Transformer = transformer;
        }

        /// <summary>
        /// Compares two objects 
        /// </summary>
        public override bool Equals(TSource x, TSource y)
        {
            // Like ReferenceEquals, but fast. Performance is not a real issue here, but hey ..
            if (x == y)
            {
                // Because TSource is constrained to class, == here compares references. The same
                // instance, or two nulls, is therefore equal without calling Transformer.
                return true;
            }

            // Only one is null obviously not equal.
            if ((x == null) || (y == null))
            {
                return false;
            }

            // Perform the transformation setting the algorithm first.
            return this.Transformer(x).Equals(this.Transformer(y));
        }

        /// <summary>
        /// Returns the hash code of a passed object transformed by the Transformer.
        /// </summary>
        public override int GetHashCode(TSource obj)
        {
            if (obj == null)
            {
                // Null hashes to 0, which fits Equals, where null equals only null.
                return 0;
            }

            // Hashing the transformed value keeps objects that Equals calls equal in the same
            // bucket.
            return Transformer(obj).GetHashCode();
        }

    }
}
