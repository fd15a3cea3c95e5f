/*
 * Compares two values by passing each one through a projection function and comparing the
 * resulting keys with a key comparer. That comparer is the default one for the key type unless
 * another is given. Equals and GetHashCode use the same projection and the same comparer, so
 * values that compare equal always hash alike. That keeps the comparer consistent when used in
 * dictionaries, hash sets or LINQ operations such as Distinct.
 */
namespace De.Lantavo.Common
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// A comparer whose comparisons are based on a transformation function.
    /// </summary>
    /// <typeparam name="TValue">The type being compared.</typeparam>
    /// <typeparam name="TComparisonKey">The type of the values of the transformation function.</typeparam>
    public class LantavoTransformationComparer<TValue, TComparisonKey> : IEqualityComparer<TValue>
    {
        /// <summary>
        /// The transformation function.
        /// </summary>
        private readonly Func<TValue, TComparisonKey> _transformation;

        /// <summary>
        /// An equality comparer for the type <see cref="TComparisonKey"/>.
        /// </summary>
        private readonly IEqualityComparer<TComparisonKey> _comparer;

        /// <summary>
        /// The constructor that initializes a new instance of the class <see cref="LantavoTransformationComparer{TValue, TComparisonKey}"/>.
        /// </summary>
        /// <param name="transformation">The transformation function.</param>
        /// <exception cref="ArgumentNullException"><paramref name="transformation"/> is a null reference.</exception>
        public LantavoTransformationComparer(Func<TValue, TComparisonKey> transformation)
            : this(transformation, EqualityComparer<TComparisonKey>.Default)
        {
        }

        /// <summary>
        /// The constructor that initializes a new instance of the class <see cref="LantavoTransformationComparer{TValue, TComparisonKey}"/>.
        /// </summary>
        /// <param name="transformation">The transformation function.</param>
        /// <param name="comparer">An equality comparer.</param>
        /// <exception cref="ArgumentNullException">
        /// <paramref name="transformation"/> is a null reference or
        /// <paramref name="comparer"/> is a null reference.
        /// </exception>
        public LantavoTransformationComparer(Func<TValue, TComparisonKey> transformation, IEqualityComparer<TComparisonKey> comparer)
        {
            // Both arguments are checked here, so Equals and GetHashCode can call them without
            // null tests. The one-argument constructor supplies the default key comparer, so it
            // can only fail on the function.
            this._transformation = transformation ?? throw new ArgumentNullException(nameof(transformation));
            this._comparer = comparer ?? throw new ArgumentNullException(nameof(comparer));
        }

        /// <summary>
        /// Determines whether the specified objects are equal.
        /// </summary>
        /// <param name="x">The first object of type <see cref="TValue"/> to compare.</param>
        /// <param name="y">The second object of type <see cref="TValue"/> to compare.</param>
        /// <returns>true if the specified objects are equal; otherwise, false.</returns>
        public bool Equals(TValue x, TValue y)
        {
            // The projection runs once per argument on every call, so its cost and any exception
            // it throws surface here. With an Id projection, two targets whose Id is 7 are equal
            // even if every other field differs. A null is equal only to null.
            if ((x == null) || (y == null))
            {
                return (x == null) && (y == null);
            }

            return this._comparer.Equals(this._transformation(x), this._transformation(y));
        }

        /// <summary>
        /// Returns a hash code for the specified object.
        /// </summary>
        /// <param name="obj">The Object for which a hash code is to be returned.</param>
        /// <returns>A hash code for the specified object.</returns>
        public int GetHashCode(TValue obj)
        {
            // Hashing the same key that Equals compares keeps the hash contract: equal keys give
            // equal hash codes. Null hashes to 0.
            if (obj == null)
            {
                return 0;
            }

            return this._comparer.GetHashCode(this._transformation(obj));
        }
    }
}
