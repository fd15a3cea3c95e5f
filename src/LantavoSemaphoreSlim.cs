/*
 * Wraps a SemaphoreSlim and counts the "occupying" callers: those waiting plus those that entered
 * and have not released. Every Wait raises the count before blocking and lowers it again if the
 * wait fails. Every Release lowers the count by the released amount once the semaphore has
 * accepted the release. When the count falls from positive to zero, the wrapper raises
 * NoLongerOccupied and, if DisposeWhenNoLongerOccupied is set, disposes itself. An
 * ObjectDisposedException from the inner semaphore also disposes the wrapper and is rethrown with
 * the wrapper's type name.
 */
namespace De.Lantavo.Common {
  using System;
  using System.Threading;

  /// <summary>
  /// Wrapper class extending a System.Threading.SemaphoreSlim by features around monitoring the use of the semephore 
  /// such that the semaphore can be automatically disposed of after no longer used.
  /// </summary>
  public class LantavoSemaphoreSlim : IDisposable {
    private SemaphoreSlim _semaphore;
    private readonly int _maximumCount;

    /// <summary>
    /// This field is written only under _syncOccupyingCount. Being volatile lets the count
    /// properties read it without taking the lock.
    /// </summary>
    private volatile int _occupyingCount;
    /// <summary>
    /// Holds the peak occupying count since the count last returned to zero. It is traced and reset
    /// when the count drops back to zero.
    /// </summary>
    private volatile int _occupyingMaximal;
    private readonly object _syncOccupyingCount;

    private bool _disposed;

    /// <summary>
    /// true makes initialCount the maximum as well, and false sets the maximum to int.MaxValue. For
    /// example, (2, false) starts with 2 free slots.
    /// </summary>
    public LantavoSemaphoreSlim(int initialCount, bool isMaxCount) : this(initialCount, isMaxCount ? initialCount : int.MaxValue) {
    }

    public LantavoSemaphoreSlim(int initialCount, int maxCount) {
      _semaphore = new SemaphoreSlim(initialCount, maxCount);
      _maximumCount = maxCount;
      _occupyingCount = 0;
      _occupyingMaximal = 0;
      _syncOccupyingCount = new object();

      DisposeWhenNoLongerOccupied = false;
      Tag = null;
    }

    /// <summary>
    /// Indicates the Semaphore is now longer used for any purpose.
    /// </summary>
    public event EventHandler<EventArgs> NoLongerOccupied;

    /// <summary>
    /// If set, the semaphore will dispose
    /// of the underlying System.Threading.SemaphoreSlim when
    /// the number of occupying requests is back to zero.
    /// Default: false
    /// </summary>
    public bool DisposeWhenNoLongerOccupied { get; set; }

    /// <summary>
    /// Object saving an extra reference to something that uses a semaphore.
    /// Default: null
    /// </summary>
    public object Tag { get; set; }

    /// <summary>
    /// Semaphore of maximum entering requests simultaneousely allowed.
    /// </summary>
    public int MaximumCount {
      get { return _maximumCount; }
    }

    /// <summary>
    /// Signal that the semaphore is no longer used.
    /// </summary>
    protected virtual void OnNoLongerOccupied() {
      LantavoNewToolsPortable.Raise(this.NoLongerOccupied, this, EventArgs.Empty);
    }

    public void Wait() {
      this.WaitOccupying(null);
    }

    /// <summary>
    /// Blocks the current thread until it can enter the SemaphoreSlim, 
    /// using a 32-bit signed integer to measure the time interval.
    /// </summary>
    /// <param name="millisecondsTimeout">
    /// The number of milliseconds to wait, or System.Threading.Timeout.Infinite(-1) 
    /// to wait indefinitely.
    /// </param>
    public bool Wait(int millisecondsTimeout) {
      return this.WaitOccupying(null, millisecondsTimeout);
    }

    public bool Wait(TimeSpan timeSpanTimeout) {
      return this.WaitOccupying(timeSpanTimeout);
    }

    public int Release() {
      return this.ReleaseOccupying(1);
    }

    public int Release(int releaseCount) {
      return this.ReleaseOccupying(releaseCount);
    }

    /// <summary>
    /// Only one timeout is used: the TimeSpan when it is given, otherwise the millisecond value,
    /// which is infinite for Wait().
    /// </summary>
    private bool WaitOccupying(TimeSpan? timeSpanTimeout, int millisecondsTimeout = Timeout.Infinite) {
      if (_disposed) {
        throw new ObjectDisposedException(this.GetType().FullName);
      }

      bool entered = false;
      // The count rises before waiting so that blocked callers count as occupying. An overflow
      // throws here, before the semaphore is touched.
      this.IncrementOccupying();
      try {
        if (timeSpanTimeout.HasValue) {
          entered = this._semaphore.Wait(timeSpanTimeout.Value);
        }
        else {
          entered = this._semaphore.Wait(millisecondsTimeout);
        }
      }
      catch (ObjectDisposedException exc) {
        if (!this._disposed) {
          LantavoTracer.TraceExceptionMessageAndType(exc);
          this.Dispose();
        }
        throw new ObjectDisposedException(this.GetType().FullName, exc);
      }
      finally {
        // This covers both a timeout and any exception. Removing the caller that did not enter can
        // itself raise NoLongerOccupied and dispose the wrapper.
        if (!entered) {
          this.DecrementOccupying(1);
        }
        // else: Leave occupied, must be released via Release.
      }

      return entered;
    }

    private int ReleaseOccupying(int releaseCount) {
      if (_disposed) {
        throw new ObjectDisposedException(this.GetType().FullName);
      }

      int previousCount;
      try {
        // SemaphoreSlim throws SemaphoreFullException when the release would exceed the maximum.
        // That exception is not caught here, so the occupying count stays unchanged.
        previousCount = this._semaphore.Release(releaseCount);
      }
      catch (ObjectDisposedException exc) {
        if (!this._disposed) {
          LantavoTracer.TraceExceptionMessageAndType(exc);
          this.Dispose();
        }
        throw new ObjectDisposedException(this.GetType().FullName, exc);
      }

      // The count drops only after a successful release, by the full releaseCount.
      this.DecrementOccupying(releaseCount);

      return previousCount;
    }

    private void IncrementOccupying() {
      lock (_syncOccupyingCount) {
        try {
          _occupyingCount = checked(_occupyingCount + 1);
          _occupyingMaximal = Math.Max(_occupyingMaximal, _occupyingCount);
        }
        catch (OverflowException exc) {
          LantavoTracer.TraceWarning("The maximum number of requests occupying the semaphore (waiting or entered) is reached. Exception: {0}", exc.MessageAndType());
          throw new InvalidOperationException(LantavoNewToolsPortable.ExceptionFormat("The maximum number of requests occupying the semaphore (waiting or entered) is reached.", exc));
        }
      }
    }

    private void DecrementOccupying(int decrementCount = 1) {
      if (decrementCount < 0) {
        throw new ArgumentOutOfRangeException("decrementCount");
      }

      lock (_syncOccupyingCount) {
        int previousOccupyingCount = this._occupyingCount;
        _occupyingCount = checked(_occupyingCount - decrementCount);
        // The count is clamped at zero: a count of 1 lowered by 3 becomes 0, not -2.
        _occupyingCount = Math.Max(_occupyingCount, 0);

        // Only the drop from positive to zero fires, so further decrements at zero stay silent.
        if (previousOccupyingCount > 0 && _occupyingCount <= 0) {
          if (_occupyingMaximal > 1) {
            LantavoTracer.TraceWarning("{0} = maximal occupying requests (disposed: {1}, Tag: {2})", _occupyingMaximal, _disposed, Tag);
            _occupyingMaximal = 0;
          }

          if (!_disposed) {
            // Handlers run while the lock is held, so they hold up other Wait and Release calls
            // that need the lock until they return.
            this.OnNoLongerOccupied();

            if (DisposeWhenNoLongerOccupied) {
              // Disposal happens inside the release or failed wait that emptied the semaphore, and
              // every later Wait or Release throws ObjectDisposedException.
              this.Dispose();
            }
          }
        }
      }
    }

    public int CurrentCount {
      get { return _semaphore.CurrentCount; }
    }

    public int EnteredCount {
      get {
        // The result is the maximum minus the free slots: with a maximum of 3 and CurrentCount 1,
        // it gives 2. It counts entries only if the semaphore started with initialCount equal to
        // maxCount.
        return _maximumCount - _semaphore.CurrentCount;
      }
    }

    public int OccupyingCount {
      get { return _occupyingCount; }
    }

    public int WaitingCount {
      // The result is occupying minus entered: with 5 occupying, a maximum of 3 and CurrentCount
      // 0, it gives 3 entered and 2 waiting. The reads are separate and are not taken together.
      get { return _occupyingCount - (_maximumCount - _semaphore.CurrentCount); }
    }

    protected virtual void Dispose(bool disposing) {
      if (!_disposed) {
        if (disposing) {
          if (_semaphore != null) {
            _semaphore.Dispose();
          }
        }
        // This is set even when disposing is false, so later Wait and Release calls throw.
        _disposed = true;
      }
    }

    public void Dispose() {
      this.Dispose(true);
      GC.SuppressFinalize(this);
    }
  }
}
