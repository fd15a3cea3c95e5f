/*
 * Task helpers. They adapt synchronous delegates to completed-task and token-taking signatures,
 * wait synchronously while rethrowing the original exception, complete a TaskCompletionSource
 * after a delay, and offer fire-and-forget WaitNot. WaitNot attaches a continuation that traces
 * failures and calls optional result, exception and final handlers. Every WaitNot path ends in
 * DoPerformExceptionAndResultHandling, where exceptions from the handlers are traced and never
 * propagate.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace De.Lantavo.Common
{
	public static class ScpTaskExtensions
	{
		public static Task UnwrapTask(this Task<Task> task)
		{
			return task.Unwrap();
		}

		public static Task<TResult> UnwrapTask<TResult>(this Task<Task<TResult>> task)
		{
			return task.Unwrap<TResult>();
		}

		public static Task CreateCompletedTask()
		{
			return Task.CompletedTask;
		}

		public static Task<TResult> CreateCompletedTask<TResult>(TResult result)
		{
			return Task.FromResult<TResult>(result);
		}

		/// <summary>
		/// Null input yields null. Otherwise the action runs synchronously when invoked, so its
		/// exception is thrown directly rather than returned as a faulted task.
		/// </summary>
		public static Func<Task> CreateCompletedTaskFunction(Action action)
		{
			if (action == null)
			{
				return null;
			}
			else
			{
				return () => { action(); return CreateCompletedTask(); };
			}
		}

		public static Func<Task<TResult>> CreateCompletedTaskFunction<TResult>(Func<TResult> function)
		{
			if (function == null)
			{
				return null;
			}
			else
			{
				return () => CreateCompletedTask<TResult>(function());
			}
		}

		/// <summary>
		/// The token is accepted only to fit the signature and is never passed on or checked.
		/// </summary>
		public static Func<CancellationToken, Task> ExtendByCancellationToken(Func<Task> functionAsync)
		{
			if (functionAsync == null)
			{
				return null;
			}
			else
			{
				return (CancellationToken token) => functionAsync();
			}
		}

		public static Func<CancellationToken, Task<TResult>> ExtendByCancellationToken<TResult>(Func<Task<TResult>> functionAsync)
		{
			if (functionAsync == null)
			{
				return null;
			}
			else
			{
				return (CancellationToken token) => functionAsync();
			}
		}

		/// <summary>
		/// With a handler, tracing is turned off by passing a null trace flag. Without a handler,
		/// the task is only null-checked and nothing is attached to it.
		/// </summary>
		public static void WaitNotWithoutTracing(this Task task, Action<Exception> exceptionHandler, string justifyWithoutTracing)
		{
			if (exceptionHandler != null)
			{
				task.DoWaitNot("WaitNotWithoutTracingButWithExceptionHandler", traceMessageOnly: null, exceptionHandler: exceptionHandler, finalHandler: null);	// Do not trace, but give preference to explicitly specified exception handler.
			}
			else
			{
				if (task == null)
				{
					throw new ArgumentNullException(nameof(task));
				}    
			}
		}

		public static void WaitNot(this Task task, string taskName)
		{
			// Passing false selects full exception tracing rather than a message-only trace.
			task.DoWaitNot(taskName, traceMessageOnly: false, exceptionHandler: null, finalHandler: null);                   // trace exceptions
		}

		public static void WaitNot(this Task task, string taskName, bool traceMessageOnly, Action<Exception> exceptionHandler, Action<Exception> finalHandler)
		{
			task.DoWaitNot(taskName, traceMessageOnly, exceptionHandler, finalHandler);
		}

		public static void WaitNot<TResult>(this Task<TResult> task, string taskName, bool traceMessageOnly, Action<TResult> resultHandler, Action<Exception> exceptionHandler, Action<TResult, Exception> finalHandler)
		{
			task.DoWaitNot<TResult>(taskName, traceMessageOnly, resultHandler, exceptionHandler, finalHandler);
		}

		/// <summary>
		/// GetAwaiter().GetResult() rethrows the task's exception itself rather than the
		/// AggregateException that Wait throws.
		/// </summary>
		public static void WaitSync(this Task task)
		{
			if (task == null)
			{
				throw new ArgumentNullException(nameof(task));
			}    
			task.GetAwaiter().GetResult();
		}

		public static TResult WaitSync<TResult>(this Task<TResult> task)
		{
			if (task == null)
			{
				throw new ArgumentNullException(nameof(task));
			}    
			return task.GetAwaiter().GetResult();
		}

		/// <summary>
		/// Returns the source's task at once. If it is still pending, a background delay later
		/// calls TrySetResult, which does nothing if the source finished first. Example: a 5000 ms
		/// delay with a source completed with X at 2000 ms still yields X. A delay of 0 is allowed.
		/// </summary>
		public static Task<T> TrySetResultAfterTimeout<T>(this TaskCompletionSource<T> taskCompletionSource, T resultAfterTimeout, int millisecondsDelay)
		{
			if (taskCompletionSource == null)
			{
				throw new ArgumentNullException(nameof(taskCompletionSource));
			}
			if (millisecondsDelay < 0)
			{
				throw new ArgumentOutOfRangeException(nameof(millisecondsDelay), "The number of milliseconds is less than 0.");
			}
			bool taskIsCompleted;
			try
			{
				taskIsCompleted = taskCompletionSource.Task.IsCompleted;
			}
			catch (ObjectDisposedException)
			{
				taskIsCompleted = true;		// If the TaskCompletionSource has already been disposed then the task has already finished and no operation is required here.
			}
			if (!taskIsCompleted)
			{
				// The delay task is not awaited; the call below only checks it for null.
				Task.Run(async () =>
				{
					await (Task.Delay(millisecondsDelay)).ConfigureAwait(true);
					taskCompletionSource.TrySetResult(resultAfterTimeout);
				}).WaitNotWithoutTracing(null, "Exceptions cannot occur.");
			}
			return taskCompletionSource.Task;
		}

		private static void DoWaitNot(this Task task, string taskName, bool? traceMessageOnly, Action<Exception> exceptionHandler, Action<Exception> finalHandler)
		{
			if (task == null)
			{
				throw new ArgumentNullException(nameof(task));
			}
			// The async lambda makes ContinueWith return a nested task that nobody awaits. The
			// handlers run whenever the antecedent ends: on success, fault or cancellation, where
			// awaiting throws TaskCanceledException.
			task.ContinueWith(
				async (antecedent) =>
				{
					Exception exception = null;
					try
					{
						await antecedent.ConfigureAwait(true);		// Exceptions will be caught here.
					}
					catch (Exception ex)
					{
						exception = ex;
					}
					DoPerformExceptionHandling(exception, taskName, traceMessageOnly, exceptionHandler, finalHandler);
				},
				TaskScheduler.Current //continue on current task scheduler
				);
		}

		private static void DoWaitNot<TResult>(this Task<TResult> task, string taskName, bool? traceMessageOnly, Action<TResult> resultHandler, Action<Exception> exceptionHandler, Action<TResult, Exception> finalHandler)
		{
			if (task == null)
			{
				throw new ArgumentNullException(nameof(task));
			}
			// Same as the non-generic path, except the awaited result is kept and passed to the
			// result and final handlers.
			task.ContinueWith(
				async (antecedent) =>
				{
					TResult result = default(TResult);
					Exception exception = null;
					try
					{
						result = await antecedent.ConfigureAwait(true);     // Exceptions will be caught here.
					}
					catch (Exception ex)
					{
						exception = ex;
					}
					DoPerformExceptionAndResultHandling(exception, result, taskName, traceMessageOnly, resultHandler, exceptionHandler, finalHandler);
				},
				TaskScheduler.Current //continue on current task scheduler
				);
		}

		private static void DoPerformExceptionHandling(Exception exception, string taskName, bool? traceMessageOnly, Action<Exception> exceptionHandler, Action<Exception> finalHandler)
		{
			// Reuses the generic routine with object as the result type and no result handler. The
			// final handler is wrapped to drop the unused result.
			DoPerformExceptionAndResultHandling(exception, default(object), taskName, traceMessageOnly, (Action<object>)null, exceptionHandler, finalHandler != null ? (Action<object, Exception>)((_, ex) => finalHandler(ex)) : null);
		}

		private static void DoPerformExceptionAndResultHandling<TResult>(Exception exception, TResult result, string taskName, bool? traceMessageOnly, Action<TResult> resultHandler, Action<Exception> exceptionHandler, Action<TResult, Exception> finalHandler)
		{
			// Null names are replaced so trace messages always name the task.
			taskName = taskName ?? "'?'";
			if (exception == null)
			{
				if (resultHandler != null)
				{
					try
					{
						resultHandler(result);
					}
					catch (Exception ex)
					{
						LantavoTracer.TraceException(ex, "Thrown by the result handler for the {0} task which is not waited for.", taskName);
					}
				}
			}
			else
			{
				#region Trace the exception

				// A null flag skips tracing entirely; otherwise the flag is passed on to the
				// tracer.
				if (traceMessageOnly != null)
				{
					LantavoTracer.TraceExceptionOrWarning<TaskCanceledException>(exception, traceMessageOnly.Value, true, "Thrown by the {0} task which is not waited for.", taskName);
				}

				#endregion

				#region Handle the exception

				if (exceptionHandler != null)
				{
					try
					{
						exceptionHandler(exception);
					}
					catch (Exception ex)
					{
						LantavoTracer.TraceException(ex, "Thrown by the exception handler for the {0} task which is not waited for.", taskName);
					}
				}

				#endregion
			}

			// Runs after the other handlers on both success and failure. After a failure it
			// receives the default result.
			if (finalHandler != null)
			{
				try
				{
					finalHandler(result, exception);
				}
				catch (Exception ex)
				{
					LantavoTracer.TraceException(ex, "Thrown by the final handler for the {0} task which is not waited for.", taskName);
				}
			}
		}
	}
}
