/*
 * Wraps a LantavoSessionSalt with a one-shot System.Timers.Timer. The timer replaces the salt at
 * an interval clamped to one to twenty minutes and raises SessionSaltChanged after each
 * replacement. InitPeriodicChangingSalt must run first: it loads or creates the salt, starts the
 * timer for the remainder of the stored period, and marks the instance initialized. FinalSalt,
 * GetActualSalt and IsSessionSaltValid throw before that point. Updates, initialization and
 * validity checks lock on the inner salt's lock. Dispose stops the timer, persists the salt when
 * initialized, and then clears it.
 */
namespace De.Lantavo.Common.Crypto
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Threading;
    using System.Timers;

    public sealed class LantavoPeriodicChangingSessionSalt : ILantavoChangingSessionSalt, IDisposable
    {
        /// <summary>
        /// Maximum and default are 1,200,000 ms (20 minutes) and the minimum is 60,000 ms (one
        /// minute).
        /// </summary>
        private const double TIMER_MAXIMUM_INTERVALL_MS = 1200000.0;
        private const double TIMER_MINIMUM_INTERVALL_MS = 60000.0;
        private const double TIMER_DEFAULT_INTERVALL_MS = 1200000.0;
        private readonly LantavoSessionSalt _sessionSalt;
        private readonly System.Timers.Timer _renewSessionSaltTimer = new System.Timers.Timer();
        /// <summary>
        /// A value of zero or below disables the timer, since both start paths require it to be
        /// positive.
        /// </summary>
        private double _timerInterval = TIMER_DEFAULT_INTERVALL_MS;
        private bool _initialized;
        private bool _disposed;

        public event EventHandler<EventArgs> SessionSaltChanged;

        public double TimerInterval
        {
            get => 
                this._timerInterval;
            // The raw value is stored, and the timer restarts at once, even before initialization;
            // clamping applies only to the interval actually set on the timer.
            set
            {
                if (this._timerInterval != value)
                {
                    this._timerInterval = value;
                    this.RestartSessionSaltTimer();
                }
            }
        }

        /// <summary>
        /// The lock comes from the syncRoot given to the constructor, or is a private object when
        /// that was null.
        /// </summary>
        public object SessionSaltLock =>
            this._sessionSalt.SessionSaltLock;

        /// <summary>
        /// Copies of the actual salt, then the previous one.
        /// </summary>
        public IEnumerable<byte[]> SessionSalts =>
            this._sessionSalt.SessionSalts;

        public DateTime ReferenceDateTime =>
            this._sessionSalt.ReferenceDateTime;

        public LantavoPeriodicChangingSessionSalt(string directory, object syncRoot, ILantavoSaltGenerator saltGenerator)
        {
            this._sessionSalt = new LantavoSessionSalt(directory, syncRoot, saltGenerator);
            // With AutoReset off, each Start yields one firing and the handler restarts the timer,
            // so the next period counts from the end of the update.
            this._renewSessionSaltTimer.AutoReset = false;
            this._renewSessionSaltTimer.Elapsed += new ElapsedEventHandler(this.OnTimerEvent_UpdateSessionSalt);
        }

        private void OnSessionSaltChanged()
        {
            // Copying the delegate first keeps a concurrent unsubscribe from leaving a null
            // between the check and the call.
            EventHandler<EventArgs> sessionSaltChanged = this.SessionSaltChanged;
            if (sessionSaltChanged != null)
            {
                sessionSaltChanged(this, EventArgs.Empty);
            }
        }

        private void OnTimerEvent_UpdateSessionSalt(object sender, ElapsedEventArgs e)
        {
            try
            {
                // The timer can still fire during or after disposal; this check skips the update
                // in that case.
                if (!this._disposed)
                {
                    lock (this.SessionSaltLock)
                    {
                        this._sessionSalt.UpdateSalt();
                        // If UpdateSalt throws, this restart is skipped and the catch below only
                        // traces, so no further renewal is scheduled.
                        this.RestartSessionSaltTimer();
                    }
                    // Raised after the lock is released, so subscribers run without holding it.
                    this.OnSessionSaltChanged();
                }
            }
            catch (Exception exception)
            {
                LantavoTracer.TraceException(exception);
            }
        }

        public void FinalSalt()
        {
            if (!this._initialized)
            {
                throw new InvalidOperationException(LantavoCommonResource.SingletonNotInitialized.ExceptionFormat(new object[] { base.GetType().FullName }));
            }
            this._sessionSalt.FinalSalt();
        }

        public byte[] GetActualSalt()
        {
            if (!this._initialized)
            {
                throw new InvalidOperationException(LantavoCommonResource.SingletonNotInitialized.ExceptionFormat(new object[] { base.GetType().FullName }));
            }
            return this._sessionSalt.GetActualSalt();
        }

        public void InitPeriodicChangingSalt()
        {
            lock (this.SessionSaltLock)
            {
                this._sessionSalt.InitSalt();
                if (this._timerInterval > 0.0)
                {
                    // The first firing covers only what remains of the stored period. Example:
                    // 1,200,000 minus 900,000 elapsed gives 300,000 ms. A remainder of 30,000 ms,
                    // or a negative one, is raised to 60,000.
                    double validUpdateTimerInterval = GetValidUpdateTimerInterval(this._timerInterval - this._sessionSalt.ElapsedTimeSpan.TotalMilliseconds);
                    this._renewSessionSaltTimer.Interval = validUpdateTimerInterval;
                    LantavoTracer.TraceInfo(string.Format("Start timer: initial={0}, period={1}", TimeSpan.FromMilliseconds(validUpdateTimerInterval), TimeSpan.FromMilliseconds(this._timerInterval)), Array.Empty<object>());
                    this._renewSessionSaltTimer.Start();
                }
                // Set even when the interval disables the timer, so the salt is usable without
                // renewal.
                this._initialized = true;
            }
        }

        public bool IsSessionSaltValid(byte[] sessionSalt)
        {
            if (!this._initialized)
            {
                throw new InvalidOperationException(LantavoCommonResource.SingletonNotInitialized.ExceptionFormat(new object[] { base.GetType().FullName }));
            }
            lock (this.SessionSaltLock)
            {
                // Compares contents against the actual and the previous salt, so a salt stays
                // valid for one more period after it is replaced; a null salt is invalid.
                return ((sessionSalt != null) && (this.SessionSalts.FirstOrDefault<byte[]>(x => x.SequenceEqual<byte>(sessionSalt)) != null));
            }
        }

        private void RestartSessionSaltTimer()
        {
            this._renewSessionSaltTimer.Stop();
            // A non-positive interval leaves the timer stopped.
            if (this.TimerInterval > 0.0)
            {
                this._renewSessionSaltTimer.Interval = GetValidUpdateTimerInterval(this.TimerInterval);
                this._renewSessionSaltTimer.Start();
            }
        }

        /// <summary>
        /// Example: 30,000 becomes 60,000; 90,000 passes unchanged; 3,600,000 becomes 1,200,000.
        /// </summary>
        private static double GetValidUpdateTimerInterval(double timerInterval)
        {
            if (timerInterval < TIMER_MINIMUM_INTERVALL_MS)
            {
                LantavoTracer.TraceWarning(string.Format("Increase timer interval from {0} ms to {1} ms", timerInterval, TIMER_MINIMUM_INTERVALL_MS), Array.Empty<object>());
                return TIMER_MINIMUM_INTERVALL_MS;
            }
            if (timerInterval <= TIMER_MAXIMUM_INTERVALL_MS)
            {
                LantavoTracer.TraceInfo(string.Format("Timer interval is in range {0} ms", timerInterval), Array.Empty<object>());
                return timerInterval;
            }
            LantavoTracer.TraceWarning(string.Format("Decrease timer interval from {0} ms to {1} ms", timerInterval, TIMER_DEFAULT_INTERVALL_MS), Array.Empty<object>());
            return TIMER_DEFAULT_INTERVALL_MS;
        }

        private void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                if (disposing)
                {
                    if (this._renewSessionSaltTimer != null)
                    {
                        this._renewSessionSaltTimer.Stop();
                        this._renewSessionSaltTimer.Elapsed -= new ElapsedEventHandler(this.OnTimerEvent_UpdateSessionSalt);
                        this._renewSessionSaltTimer.Dispose();
                    }
                    if (this._initialized)
                    {
                        // Persists the elapsed time, so the next InitPeriodicChangingSalt
                        // continues the current period instead of starting a new one.
                        this.FinalSalt();
                    }
                    this._sessionSalt.Reset();
                }
                this._disposed = true;
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
