using System;

namespace De.Lantavo.Common
{
    public static class ScpDateTimeExtensions
    {
        /// <summary>
        /// The minimum time span to the current time.
        /// </summary>
        private static readonly TimeSpan MIN_TIMESPAN = new TimeSpan(0, -5, 0);

        /// <summary>
        /// The maximum time span to the current time.
        /// </summary>
        private static readonly TimeSpan MAX_TIMESPAN = new TimeSpan(0, 5, 0);

        /// <summary>
        /// Is the instance of <see cref="DateTime"/> within the valid time frame (+- minutes)?
        /// </summary>
        /// <param name="dateTime">The instance for verification.</param>
        /// <returns>True if the instance is within the valid time frame (+- minutes)</returns>
        public static bool IsValid(this DateTime dateTime)
        {
            var now = DateTime.Now;
            var diff = now - dateTime;
            var valid = (diff >= MIN_TIMESPAN) && (diff < MAX_TIMESPAN);

            if (!valid)
            {
                LantavoTracer.TraceWarning($"DateTime is invalid: current time={now}, time stamp={dateTime} - [{MIN_TIMESPAN}..{diff}..{MAX_TIMESPAN}]");
            }

            return valid;
        }
        
        /// <summary>
        /// Is the instance of <see cref="DateTime"/> within the valid time frame (+- minutes)?
        /// </summary>
        /// <param name="dateTime">The instance for verification.</param>
        /// <param name="minTimeSpan">Minimum time span.</param>
        /// <param name="maxTimeSpan">Maximum time span.</param>
        /// <returns>True if the instance is within the valid time frame (+- minutes)</returns>
        public static bool IsValid(this DateTime dateTime, TimeSpan minTimeSpan, TimeSpan maxTimeSpan)
        {
            var now = DateTime.Now;
            var diff = now - dateTime;
            var valid = (diff >= minTimeSpan) && (diff < maxTimeSpan);

            if (!valid)
            {
                LantavoTracer.TraceWarning($"DateTime is invalid: current time={now}, time stamp={dateTime} - [{minTimeSpan}..{diff}..{maxTimeSpan}]");
            }

            return valid;
        }
    }
}
