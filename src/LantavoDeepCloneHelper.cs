/*
 * Stores one deep-copy delegate per type argument, set once by Initialize and then called by
 * DeepClone, which throws until that has happened.
 */
using System;
using System.Linq.Expressions;

namespace De.Lantavo.Common
{
    public static class LantavoDeepCloneHelper<T> where T : class
    {
        /// <summary>
        /// Static in a generic class, so each type argument keeps its own delegate.
        /// </summary>
        private static Func<T, T> _deepClone;

        public static bool Initialized
        {
            get
            {
                return _deepClone != null;
            }
        }

        /// <summary>
        /// Try to intialize the singleton. Return <c>true</c> if successful.
        /// </summary>
        public static bool Initialize(Func<T, T> deepClone)
        {
            // Once set, the delegate stays; even a null argument then returns false instead of
            // throwing.
            if (_deepClone != null)
            {
                return false;
            }
            if (deepClone == null)
            {
                throw new ArgumentNullException(LantavoNewToolsPortable.GetMemberName(() => deepClone));
            }
            _deepClone = deepClone;
            return true;
        }

        public static T DeepClone(T obj)
        {
            if (_deepClone == null)
            {
                throw new InvalidOperationException(LantavoNewToolsPortable.ExceptionFormat(LantavoCommonResource.SingletonNotInitialized, typeof(LantavoDeepCloneHelper<T>).FullName));
            }

            // obj goes to the delegate unchecked, so handling a null obj is left to the delegate.
            return _deepClone(obj);
        }
    }
}
