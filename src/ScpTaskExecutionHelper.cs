/*
 * Runs one replaceable worker delegate so that at most one run executes and at most one more
 * waits. Many RunAsync calls made while a run is busy collapse into a single follow-up run that
 * all of them share. _currentTask and _nextTask change only under _syncLockForTasks. The worker is
 * read under its own lock when each run starts, so SetWorker affects the next run, not one already
 * running. Each run's finally promotes the queued task to current.
 */
using System;
using System.Threading.Tasks;

namespace De.Lantavo.Common
{
	public class ScpTaskExecutionHelper
	{
		private readonly string _name;

		private volatile Func<Task> _worker;

		private volatile Task _currentTask;
		private volatile Task _nextTask;

		private readonly object _syncLockForWorker;
		private readonly object _syncLockForTasks;

		public string Name
		{
			get
			{
				return _name;
			}
		}

		public ScpTaskExecutionHelper(string name)
		{
			if (string.IsNullOrWhiteSpace(name))
			{
				throw new ArgumentException("The name of the helper cannot be null, empty, or consist only of white-space characters.", nameof(name));
			}
			_name				= name;
			_worker				= null;
			_currentTask		= null;
			_nextTask			= null;
			_syncLockForWorker	= new object();
			_syncLockForTasks	= new object();
		}

		public ScpTaskExecutionHelper SetWorker(Func<Task> worker)
		{
			lock (_syncLockForWorker)
			{
				_worker = worker;
			}
			return this;
		}

		public Task RunAsync([System.Runtime.CompilerServices.CallerMemberName] string callerMemberName = "?")
		{
			lock (_syncLockForTasks)
			{
				if (_currentTask == null)
				{
					_currentTask = Task.Run(() => DoWorkAndAdjustTasksAsync());
					return _currentTask;
				}
				else
				{
					// Example: while run A is busy, callers B and C both get the same
					// continuation, and one more run satisfies both. ContinueWith without options
					// fires even if A faulted. Unwrap makes the returned task finish when the
					// async run finishes.
					return (_nextTask = _nextTask ?? _currentTask.ContinueWith((Task task) => DoWorkAndAdjustTasksAsync(), TaskScheduler.Default).Unwrap());
				}
			}
		}

		private async Task DoWorkAndAdjustTasksAsync()
		{
			Task task = null;
			Func<Task> worker;

			lock (_syncLockForWorker)
			{
				worker = _worker;
			}
			try
			{
				if (worker != null)
				{
					task = worker();
				}
				if (task != null)
				{
					// Tasks returned cold are started here. A failed Start is taken to mean the
					// task was already running.
					if (task.Status == TaskStatus.Created)
					{
						try
						{
							task.Start();
						}
						catch (ObjectDisposedException)
						{
							/* Assume that the task has already been started. */
						}
						catch (InvalidOperationException)
						{
							/* Assume that the task has already been started. */
						}
					}
					// Worker exceptions fault the task returned by RunAsync; the finally still
					// runs.
					await task.ConfigureAwait(false);
				}
			}
			finally
			{
				lock (_syncLockForTasks)
				{
					// With nothing queued, current becomes null, so the next RunAsync starts a
					// fresh run instead of chaining.
					_currentTask = _nextTask;
					_nextTask = null;
				}
			}
		}

		public override string ToString()
		{
			return Name ?? typeof(ScpTaskExecutionHelper).Name;
		}
	}
}
