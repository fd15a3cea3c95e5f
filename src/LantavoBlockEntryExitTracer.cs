/*
 * Traces a code block: constructing it writes an entry trace, and disposing it writes the matching
 * exit trace with the elapsed time. The constructor stores the level, method, extra info and start
 * time, and the exit trace reuses them. Callers set LastException before disposal so that it
 * appears in the exit trace.
 */
using System;
using System.Reflection;

namespace De.Lantavo.Common
{
    /// <summary>
    /// Tracer that appears usually in methods with the using statement
    /// </summary>
    public sealed class LantavoBlockEntryExitTracer : IDisposable
    {
        private readonly LantavoTraceLevels _level;
        private readonly MethodBase _methodBase;
        private readonly DateTime _startingDateTime;
        private readonly string _additionalInfo;

        private bool _disposed;

        /// <summary>
        /// Exceptions that are produced in the method that is instrumented with the LantavoBlockEntryExitTracer
        /// </summary>
        public Exception LastException { get; set; }

        /// <summary>
        /// Tracer that appears usually in methods with the using statement.
        /// </summary>
        /// <param name="level">The tracing level for the re-set of the method</param>
        /// <param name="methodBase">The method that is traced</param>
        /// <param name="additionalInfo">Additional information that is appended to the trace.</param>
        public LantavoBlockEntryExitTracer(LantavoTraceLevels level, MethodBase methodBase, string additionalInfo)
        {
            _level = level;
            _methodBase = methodBase;
            // Local wall-clock start time, from which the elapsed milliseconds are computed at
            // disposal.
            _startingDateTime = DateTime.Now;
            _additionalInfo = additionalInfo;
            // The entry trace is written only after every field is assigned, so entry and exit
            // carry identical level, method and info.
            LantavoTracer.TraceMethodEntry(_level, _methodBase, _additionalInfo);
        }

        /// <summary>
        /// Tracer that appears usually in methods with the using statement.
        /// </summary>
        /// <param name="level">The tracing level for the re-set of the method</param>
        /// <param name="methodBase">The method that is traced</param>
        public LantavoBlockEntryExitTracer(LantavoTraceLevels level, MethodBase methodBase)
            : this(level, methodBase, null)
        {
        }

        private void Dispose(bool disposing)
        {
            // Repeated Dispose calls write the exit trace only once, because the flag is set after
            // the first call.
            if (!_disposed)
            {
                if (disposing)
                {
                    // Elapsed time is rounded to whole milliseconds with midpoints away from zero,
                    // so 12.5 ms is reported as 13 and 12.4 ms as 12.
                    LantavoTracer.TraceMethodExit(_level, _methodBase, _additionalInfo, LastException, (int)Math.Round(DateTime.Now.Subtract(_startingDateTime).TotalMilliseconds, 0, MidpointRounding.AwayFromZero));
                }

                _disposed = true;
            }
        }

        public void Dispose()
        {
            // Ändern Sie diesen Code nicht. Fügen Sie Bereinigungscode in der Methode "Dispose (bool disposing)" weiter oben ein.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
