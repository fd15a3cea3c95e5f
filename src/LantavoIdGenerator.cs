/*
 * Hands out process-wide numeric IDs under one lock. Permanent IDs count up from the last used
 * values, which are given once to InitializeNonTemporary. Temporary IDs count down from 0 into
 * negatives. Until initialization, GenerateNewInt64 and GenerateNewInt32 fall back to temporary
 * IDs, so a provisional ID can be told apart by its sign.
 */
namespace De.Lantavo.Common
{
    using System;

    public static class LantavoIdGenerator
    {
        private static object _syncObject = new object();
        /// <summary>
        /// Set once and never cleared, so initialization cannot be redone in the same process.
        /// </summary>
        private static bool _nonTemporaryInitialized = false;

        private static long _lastGeneratedInt64 = 0;
        private static int _lastGeneratedInt32 = 0;

        private static long _lastTemporaryInt64 = 0;
        private static int _lastTemporaryInt32 = 0;

        public static bool NonTemporaryInitialized
        {
            get
            {
                lock (_syncObject)
                {
                    return _nonTemporaryInitialized;
                }
            }
        }

        /// <summary>
        /// Only the first call takes effect and returns true. Later calls return false before the
        /// arguments are checked, so even negative values do not throw then. A call from outside
        /// the server only traces an error and still initializes.
        /// </summary>
        public static bool InitializeNonTemporary(long lastUsedInt64, int lastUsedInt32)
        {
            if (!LantavoServerSetting.ApplicationIsServer)
            {
                LantavoTracer.TraceError("{0}.{1} was called from an application that is not the server service.",
                    typeof(LantavoIdGenerator).Name, nameof(InitializeNonTemporary));
            }
            lock (_syncObject)
            {
                if (_nonTemporaryInitialized)
                {
                    return false;
                }
                if (lastUsedInt64 < 0)
                {
                    throw new ArgumentException("The last used Int64 is negative.", "lastUsedInt64");
                }
                if (lastUsedInt32 < 0)
                {
                    throw new ArgumentException("The last used Int32 is negative.", "lastUsedInt32");
                }

                _lastGeneratedInt64 = lastUsedInt64;
                _lastGeneratedInt32 = lastUsedInt32;
                _nonTemporaryInitialized = true;

                return true;
            }
        }

        public static long GenerateNewInt64<T>(T instance)
        {
            return GenerateNewInt64<T>();
        }

        /// <summary>
        /// Example: after InitializeNonTemporary(100, 7) this returns 101, 102 and so on. Before
        /// that it returns -1, -2 from the same counter GenerateTemporaryInt64 uses, so the two
        /// never repeat each other's values.
        /// </summary>
        public static long GenerateNewInt64<T>()
        {
            lock (_syncObject)
            {
                if (_nonTemporaryInitialized)
                {
                    return GetNext(ref _lastGeneratedInt64, 1);
                }
                return GetNext(ref _lastTemporaryInt64, -1);
            }
        }

        public static long GenerateTemporaryInt64()
        {
            lock (_syncObject)
            {
                return GetNext(ref _lastTemporaryInt64, -1);
            }
        }

        public static int GenerateNewInt32<T>(T instance)
        {
            return GenerateNewInt32<T>();
        }

        public static int GenerateNewInt32<T>()
        {
            lock (_syncObject)
            {
                if (_nonTemporaryInitialized)
                {
                    return GetNext(ref _lastGeneratedInt32, 1);
                }
                return GetNext(ref _lastTemporaryInt32, -1);
            }
        }

        public static int GenerateTemporaryInt32()
        {
            lock (_syncObject)
            {
                return GetNext(ref _lastTemporaryInt32, -1);
            }
        }

        /// <summary>
        /// A positive delta needs a counter that is not negative, and a negative delta one that is
        /// not positive. At the end of the range the counter restarts at 0: with delta 1 and last
        /// Int64.MaxValue the result is 1, and with delta -1 and last Int64.MinValue it is -1, so
        /// values can repeat after wrapping.
        /// </summary>
        private static long GetNext(ref long last, long delta)
        {
            if ((delta > 0 && last < 0) || (delta < 0 && last > 0))
            {
                throw new InvalidOperationException("The signs of the arguments do not fit together.");
            }
            if (((delta > 0) && (last > Int64.MaxValue - delta))
                || ((delta < 0) && (last < Int64.MinValue - delta)))
            {
                last = 0;
            }
            last = last + delta;
            return last;
        }

        /// <summary>
        /// Follows the same rules as the Int64 version; for example, last Int32.MaxValue with delta
        /// 1 returns 1.
        /// </summary>
        private static int GetNext(ref int last, int delta)
        {
            if ((delta > 0 && last < 0) || (delta < 0 && last > 0))
            {
                throw new InvalidOperationException("The signs of the arguments do not fit together.");
            }
            if (((delta > 0) && (last > Int32.MaxValue - delta))
                || ((delta < 0) && (last < Int32.MinValue - delta)))
            {
                last = 0;
            }
            last = last + delta;
            return last;
        }
    }
}
