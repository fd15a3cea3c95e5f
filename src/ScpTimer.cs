/*
 * Runs an async work callback on a background task: first an optional delay phase that callers can
 * extend or pause, then the work repeated every interval until cancelled. Start creates a
 * cancellation source and launches the worker, Stop cancels it, and Join waits for the worker to
 * end; Restart and the delay controls chain these three in that order. One lock guards the running
 * flag, iteration count, pause flag, pending deferred action and delay counters shared between
 * callers and the worker.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
namespace De.Lantavo.Common
{
	public class ScpTimer: IDisposable
	{
		public const int Infinite = -1;
		public string Name { get; }
		private int _timerDelay;
		/// <summary>
		/// While the requested counter exceeds the committed counter, the worker keeps waiting;
		/// each deferral raises the requested counter to force one more delay round.
		/// </summary>
		private int _deferTimerDelayRequestedCounter;
		private int _deferTimerDelayCommittedCounter;
		private bool _paused;
		private readonly int _timerInterval;
		private readonly bool _traceDebugInfo;
		private readonly Func<CancellationToken, Task> _doWorkAsync;
		private volatile bool _isTimerRunning;
		public bool IsRunning
		{
			get
			{
				lock (_timerLock)
				{
					return _isTimerRunning;
				}
			}
		}
		private CancellationTokenSource _cancellationToken;
		private long _iterationNumber;
		public long IterationNumber
		{
			get
			{
				lock (_timerLock)
				{
					return _iterationNumber;
				}
			}
		}
		private readonly object _timerLock;
		private Task _workerTask;
		private Action _doInDeferredTimerDelay;
		public ScpTimer(string timerName, int timerDelay, int timerInterval, bool traceDebugInfo, Func<CancellationToken, Task> doWorkAsync)
		{
			if (timerDelay < 0)
				{ throw new ArgumentOutOfRangeException(nameof(timerDelay)); }
			if (timerInterval < Infinite)
				{ throw new ArgumentOutOfRangeException(nameof(timerInterval)); }
			Name = timerName;
			_timerDelay = timerDelay;
			_timerInterval = timerInterval;
			_traceDebugInfo = traceDebugInfo;
			_doWorkAsync = doWorkAsync ?? throw new ArgumentNullException(nameof(doWorkAsync));
			_isTimerRunning = false;
			_cancellationToken = null;
			_iterationNumber = 0;
			_timerLock = new object();
		}

		public bool Start()
		{
			if (_disposed)
				{ throw new ObjectDisposedException(GetType().FullName); }
			lock (_timerLock)
			{
				if (_isTimerRunning)
				{
					TraceDebugInfo("timer already started.");
					return false;
				}
				_isTimerRunning = true;
				// A positive delay starts with one pending round (requested 1, committed 0). A
				// zero delay starts with none, so the worker goes straight to the work loop.
				_deferTimerDelayRequestedCounter = (_timerDelay > 0) ? 1 : 0;
				_deferTimerDelayCommittedCounter = 0;
				_paused = false;
				if (_cancellationToken != null)
					{ throw new InvalidOperationException("cancellation token still exist!"); }
				_cancellationToken = new CancellationTokenSource();
				_iterationNumber = 0;
				_workerTask = Task.Run(async () =>
				{
					try
					{
						await DoWorkRepeatedlyAsync(_cancellationToken.Token).ConfigureAwait(true);
						TraceDebugInfo("timer {0} after {1} iterations.", _cancellationToken.IsCancellationRequested ? "canceled" : "finished", _iterationNumber);
					}
					catch (Exception exception)
					{
						TraceDebugInfo("Exception occurred: {0}.", exception.MessageAndType());
					}
					finally
					{
						// Clearing the running flag and the token source under the lock lets a
						// later Start begin a fresh run; an exception here is only traced.
						try
						{
							lock (_timerLock)
							{
								_isTimerRunning = false;
								_cancellationToken.Dispose();
								_cancellationToken = null;
							}
						}
						catch (Exception exception)
						{
							exception.TraceException("IMPORTANT: Exception happened in 'finally' statement!");
						}
					}
				});
				TraceDebugInfo("timer started. Delay={0}, Interval={1}.", _timerDelay, _timerInterval);
				return true;
			}
		}

		public void Join()
		{
			if (_disposed)
				{ throw new ObjectDisposedException(GetType().FullName); }
			try
			{
				var workerTask = _workerTask;
				if (workerTask == null)
					{ return; }
				// The stored task is cleared after the wait, so a second Join returns at once;
				// exceptions from waiting are traced, not rethrown.
				workerTask.WaitSync();
				_workerTask = null;
			}
			catch (Exception exception)
			{
				exception.TraceException();
			}
		}

		public bool Stop()
		{
			if (_disposed)
				{ throw new ObjectDisposedException(GetType().FullName); }
			bool result;
			lock (_timerLock)
			{
				if (_isTimerRunning)
				{
					// This only requests cancellation, and the worker may still be running
					// afterwards, so callers that need it finished call Join next.
					_cancellationToken.Cancel();
					TraceDebugInfo("timer stopping.");
					result = true;
				}
				else
				{
					TraceDebugInfo("Cannot stop timer, because timer was not started.");
					result = false;
				}
			}
			return result;
		}

		public void Restart(int timerDelay)
		{
			if (_disposed)
				{ throw new ObjectDisposedException(GetType().FullName); }
			if (timerDelay < 0)
				{ throw new ArgumentOutOfRangeException(nameof(timerDelay)); }
			// Start returns false while the old worker still counts as running, so Stop and Join
			// must complete first; a false result is reported as an exception.
			Stop();
			Join();
			_timerDelay = timerDelay;
			if (!Start())
				{ throw new InvalidOperationException("Unexpected behavior!"); }
		}

		public void Restart()
		{
			if (_disposed)
				{ throw new ObjectDisposedException(GetType().FullName); }
			Restart(_timerDelay);
		}

		public void DeferTimerDelay(Action doInDeferredTimerDelay)
		{
			if (_disposed)
				{ throw new ObjectDisposedException(GetType().FullName); }
			// With a zero delay there is no delay phase, so the call does nothing and the action
			// is not run.
			if (_timerDelay > 0)
			{
				bool delayIsNoLongerDeferred = false;
				// During the delay phase the action is stored for the worker to run before its
				// next wait, and one more round is added; a second call before then replaces the
				// stored action. Otherwise the timer is restarted with the action run in between,
				// so a full delay elapses again.
				lock (_timerLock)
				{
					if (!_isTimerRunning)
						{ delayIsNoLongerDeferred = true; }
					else if (_deferTimerDelayRequestedCounter != _deferTimerDelayCommittedCounter)
					{
						_doInDeferredTimerDelay = doInDeferredTimerDelay;
						_deferTimerDelayRequestedCounter++;
					}
					else
						{ delayIsNoLongerDeferred = true; }
				}
				if (delayIsNoLongerDeferred)
				{
					Stop();
					Join();
					doInDeferredTimerDelay?.Invoke();
					Start();
				}
			}
		}

		public void DeferTimerDelay()
		{
			if (_disposed)
				{ throw new ObjectDisposedException(GetType().FullName); }
			DeferTimerDelay(null);
		}

		public void PauseTimerDelay()
		{
			if (_disposed)
				{ throw new ObjectDisposedException(GetType().FullName); }
			if (_timerDelay > 0)
			{
				bool delayIsNoLongerDeferred = false;
				lock (_timerLock)
				{
					// Pausing works only during the delay phase; if the timer is not running or
					// its work loop has begun, the call stops the timer instead.
					if (!_isTimerRunning)
						{ delayIsNoLongerDeferred = true; }
					else if (_deferTimerDelayRequestedCounter != _deferTimerDelayCommittedCounter)
					{
						_deferTimerDelayRequestedCounter++;
						// While paused, the worker never commits its snapshot, so it keeps
						// repeating delay rounds until PlayTimerDelay clears the flag.
						_paused = true;
					}
					else
						{ delayIsNoLongerDeferred = true; }
				}
				if (delayIsNoLongerDeferred)
				{
					Stop();
					Join();
				}
			}
		}

		public void PlayTimerDelay()
		{
			if (_disposed)
				{ throw new ObjectDisposedException(GetType().FullName); }
			if (_timerDelay > 0)
			{
				bool delayIsNoLongerDeferred = false;
				lock (_timerLock)
				{
					// A running timer resumes committing delay rounds; a stopped one is started
					// again with a fresh delay.
					if (_isTimerRunning)
					{
						_paused = false;
					}
					else
						{ delayIsNoLongerDeferred = true; }
				}
				if (delayIsNoLongerDeferred)
				{
					Start();
				}
			}
		}
		private async Task DoWorkRepeatedlyAsync(CancellationToken token)
		{
			try
			{
				if (_timerDelay > 0)
				{
					// Example with delay 500: Start sets requested 1, committed 0, and the worker
					// waits 500 ms. If DeferTimerDelay ran during that wait, requested is 2,
					// committed becomes the snapshot 1, and the loop waits another 500 ms before
					// committing 2 and leaving.
					while (true)
					{
						int deferTimerDelayRequestedCounter;
						lock (_timerLock)
							{ deferTimerDelayRequestedCounter = _deferTimerDelayRequestedCounter; }
						if (deferTimerDelayRequestedCounter <= _deferTimerDelayCommittedCounter)
							{ break; }
						Action doInDeferredTimerDelay;
						lock (_timerLock)
						{
							doInDeferredTimerDelay = _doInDeferredTimerDelay;
							_doInDeferredTimerDelay = null;
						}
						doInDeferredTimerDelay?.Invoke();
						await Task.Delay(_timerDelay, token).ConfigureAwait(true);
						lock (_timerLock)
						{
							if (!_paused)
								{ _deferTimerDelayCommittedCounter = deferTimerDelayRequestedCounter; }
						}
					}
				}
				while (!token.IsCancellationRequested)
				{
					lock (_timerLock)
						{ _iterationNumber++; }
					// Cancellation thrown by the callback ends the run through the outer catch;
					// other exceptions are traced, and the loop continues.
					try
					{
						await _doWorkAsync(token).ConfigureAwait(true);
					}
					catch (TaskCanceledException)
					{
						throw;
					}
					catch (Exception exception)
					{
						TraceException(exception);
					}
					if (_timerInterval == Infinite)
						{ break; }
					await Task.Delay(_timerInterval, token).ConfigureAwait(true);
				}
			}
			catch (TaskCanceledException)
			{
				TraceDebugInfo("Task canceled. IsCancellationRequested: {0}; Iteration: {1}.", token.IsCancellationRequested, _iterationNumber);
			}
		}

		private void TraceDebugInfo(string issue, params object[] parameters)
		{
			if (_traceDebugInfo)
			{
				LantavoTracer.TraceDebug($"{Name}: {issue}", parameters);
			}
		}

		private void TraceException(Exception exception)
		{
			LantavoTracer.TraceException($"{Name}: {exception.MessageAndType()}");
		}

		public override string ToString()
		{
			return Name ?? nameof(ScpTimer);
		}

		#region IDisposable Support
		private bool _disposed = false; // To detect redundant calls

		/// <summary>
		/// Stops and joins the worker before releasing the token source. Later calls do nothing,
		/// and the public methods throw ObjectDisposedException once the flag is set.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (!_disposed)
			{
				if (disposing)
				{
					Stop();
					Join();
					if (_cancellationToken != null)
						{ _cancellationToken.Dispose(); }
				}
				_disposed = true;
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		#endregion
	}
}
