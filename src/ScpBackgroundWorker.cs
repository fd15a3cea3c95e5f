using System;

namespace De.Lantavo.Common
{
	#region ScpBackgroundWorkerParameter [*]

	public class ScpBackgroundWorkerParameterVoid<TArg>
	{
		public ScpBackgroundWorkerParameterVoid(TArg argument, Func<bool> isCancellationRequested, Action cancellationProcessed)
		{
			Argument					= argument;
			IsCancellationRequested		= isCancellationRequested;
			CancellationProcessed = cancellationProcessed;
		}

		public TArg Argument { get; private set; }

		/// <summary>
		/// This function shall indicate, whether cancellation 
		/// to this asynchronous operation has been requested.
		/// </summary>
		public Func<bool> IsCancellationRequested { get; private set; }

		/// <summary>
		/// This action shall be called, if the asynchronous
		/// operation has cancelled processing.
		/// In addition throwing a <see cref="System.Threading.Tasks.TaskCanceledException"/> from
		/// within the worker will have the same effect.
		/// In addition the effect shall be delivered to <see cref="ScpBackgroundWorkerEffectVoid{TArg}"/>. 
		/// </summary>
		public Action CancellationProcessed { get; private set; }
	}

	public class ScpBackgroundWorkerParameter<TArg, TResult> : ScpBackgroundWorkerParameterVoid<TArg>
	{
		public ScpBackgroundWorkerParameter(TArg argument, Func<bool> isCancellationRequested, Action cancellationProcessed, Action<TResult> provideResult)
			: base(argument, isCancellationRequested, cancellationProcessed)
		{
			ProvideResult = provideResult;
		}

		public Action<TResult> ProvideResult { get; private set; }
	}

	#endregion

	#region ScpBackgroundWorkerEffect [*]

	public class ScpBackgroundWorkerEffectVoid<TArg>
	{
		public ScpBackgroundWorkerEffectVoid(TArg argument, bool isCancellationRequested, bool isCancellationProcessed, Exception exception)
		{
			Argument					= argument;
			IsCancellationRequested		= isCancellationRequested;
			IsCancellationProcessed		= isCancellationProcessed;
			Exception					= exception;
		}

		public TArg Argument { get; private set; }

		public bool IsCancellationRequested { get; private set; }
		public bool IsCancellationProcessed { get; private set; }

		public Exception Exception { get; private set; }
	}

	public class ScpBackgroundWorkerEffect<TArg, TResult> : ScpBackgroundWorkerEffectVoid<TArg>
	{
		public ScpBackgroundWorkerEffect(TArg argument, TResult result, bool isResultProvided, bool isCancellationRequested, bool isCancellationProcessed, Exception exception)
			: base(argument, isCancellationRequested, isCancellationProcessed, exception)
		{
			Result				= result;
			IsResultProvided	= isResultProvided;
		}

		public TResult Result { get; private set; }

		public bool IsResultProvided { get; private set; }
	}

	#endregion
}
