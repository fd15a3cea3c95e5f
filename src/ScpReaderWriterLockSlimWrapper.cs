/*
 * Scopes a ReaderWriterLockSlim with disposable wrappers. CreateEnteredLockWrapper, or the
 * holder's EnteredLockWrapper, returns a wrapper that already holds the lock in the requested
 * mode, and disposing it releases that mode once. An upgradeable wrapper can switch to read or
 * write: it enters the new mode before leaving the old one, so the thread is never left without
 * the lock. The holder disposes the lock only when it created it. ScpReaderWriterLockSlimWrapper
 * exposes explicit Enter and Exit for use outside a using block. Lock exceptions are rethrown with
 * the mode added to the message.
 */
using System;
using System.Linq;
using System.Threading;

namespace De.Lantavo.Common
{
	public class ScpReaderWriterLockSlimBasicWrapper : IDisposable
	{
		private readonly System.Threading.ReaderWriterLockSlim _slimReaderWriterLock;
		private bool _disposed = false;
		/// <summary>
		/// Set only after a successful enter. Dispose exits only when this is set, so a wrapper
		/// whose enter failed releases nothing.
		/// </summary>
		private bool _entered = false;

		protected ScpReaderWriterLockSlimBasicWrapper(System.Threading.ReaderWriterLockSlim slimReaderWriterLock, ScpReaderWriterLockSlimMode mode)
		{
			_slimReaderWriterLock = slimReaderWriterLock ?? throw new ArgumentNullException(nameof(slimReaderWriterLock));
			Mode = mode;
		}

		/// <summary>
		/// If EnterMode throws, result is still set and the finally disposes it; since _entered is
		/// false, no exit happens. On success result is cleared first, so the returned wrapper
		/// stays entered and the caller owns its disposal.
		/// </summary>
		public static ScpReaderWriterLockSlimBasicWrapper CreateEnteredLockWrapper(System.Threading.ReaderWriterLockSlim slimReaderWriterLock, ScpReaderWriterLockSlimMode mode)
		{
			ScpReaderWriterLockSlimBasicWrapper result = null;

			try
			{
				result = new ScpReaderWriterLockSlimBasicWrapper(slimReaderWriterLock, mode);
				result.EnterMode();
				ScpReaderWriterLockSlimBasicWrapper helper = result;
				result = null;
				return helper;
			}
			finally
			{
				result?.Dispose();
			}
		}

		public ScpReaderWriterLockSlimMode Mode { get; private set; }

		/// <summary>
		/// Takes the read lock while still holding the upgradeable one, then releases the
		/// upgradeable lock. Setting Mode last makes Dispose release the read lock.
		/// </summary>
		public void Downgrade()
		{
			if (Mode != ScpReaderWriterLockSlimMode.Upgradeable)
			{
				throw new InvalidOperationException(LantavoNewToolsPortable.ExceptionFormat("The old mode is '{0}' but must be '{1}'.", Mode, ScpReaderWriterLockSlimMode.Upgradeable));
			}
			Enter(ScpReaderWriterLockSlimMode.Read);
			Exit(Mode);
			Mode = ScpReaderWriterLockSlimMode.Read;
		}

		/// <summary>
		/// Enters write before exiting upgradeable. Mode then becomes Write, so Dispose releases
		/// the write lock.
		/// </summary>
		public void Upgrade()
		{
			if (Mode != ScpReaderWriterLockSlimMode.Upgradeable)
			{
				throw new InvalidOperationException(LantavoNewToolsPortable.ExceptionFormat("The old mode is '{0}' but must be '{1}'.", Mode, ScpReaderWriterLockSlimMode.Upgradeable));
			}
			Enter(ScpReaderWriterLockSlimMode.Write);
			Exit(Mode);
			Mode = ScpReaderWriterLockSlimMode.Write;
		}

		protected virtual void Dispose(bool disposing)
		{
			// The flag makes repeated Dispose calls no-ops, so each entry is exited at most once.
			if (!_disposed)
			{
				if (disposing && _entered)
				{
					ExitMode();
				}
				_disposed = true;
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Clears _disposed after entering, so a disposed wrapper can be entered again and later
		/// released. ScpReaderWriterLockSlimWrapper's Enter/Exit cycle depends on this.
		/// </summary>
		protected void EnterMode()
		{
			Enter(Mode);
			_disposed = false;
			_entered = true;
		}

		protected void ExitMode()
		{
			Exit(Mode);
		}

		private void Enter(ScpReaderWriterLockSlimMode mode)
		{
			try
			{
				switch (mode)
				{
					case ScpReaderWriterLockSlimMode.Read:
						_slimReaderWriterLock.EnterReadLock();
						break;
					case ScpReaderWriterLockSlimMode.Upgradeable:
						_slimReaderWriterLock.EnterUpgradeableReadLock();
						break;
					case ScpReaderWriterLockSlimMode.Write:
						_slimReaderWriterLock.EnterWriteLock();
						break;
					default:
						// An unknown mode only traces: no lock is taken and no exception is
						// thrown.
						LantavoTracer.TraceThisCannotHappen("Cannot enter {1} in illegal mode '{0}'.", mode, _slimReaderWriterLock.GetType().Name);
						break;
				}
			}
			catch (LockRecursionException ex)
			{
				// Rethrows the same exception type with the mode named, keeping the original as
				// the inner exception.
				throw new LockRecursionException(LantavoNewToolsPortable.ExceptionFormat("{1} for mode '{0}'. (See inner exception.)", mode, ex.GetType().Name), ex);
			}
			catch (ObjectDisposedException ex)
			{
				// Only entering maps a disposed lock to InvalidOperationException; Exit does not
				// catch ObjectDisposedException.
				throw new InvalidOperationException("The wrapped ReaderWriterLockSlim has already been disposed when entering the lock.", ex);
			}
		}

		private void Exit(ScpReaderWriterLockSlimMode mode)
		{
			try
			{
				switch (mode)
				{
					case ScpReaderWriterLockSlimMode.Read:
						_slimReaderWriterLock.ExitReadLock();
						break;
					case ScpReaderWriterLockSlimMode.Upgradeable:
						_slimReaderWriterLock.ExitUpgradeableReadLock();
						break;
					case ScpReaderWriterLockSlimMode.Write:
						_slimReaderWriterLock.ExitWriteLock();
						break;
					default:
						LantavoTracer.TraceThisCannotHappen("Cannot exit {1} from illegal mode '{0}'.", mode, _slimReaderWriterLock.GetType().Name);
						break;
				}
			}
			catch (SynchronizationLockException ex)
			{
				// Raised by the lock when the thread does not hold the mode being exited; rethrown
				// with the mode named.
				throw new SynchronizationLockException(LantavoNewToolsPortable.ExceptionFormat("{1} for mode '{0}'. (See inner exception.)", mode, ex.GetType().Name), ex);
			}
		}

	}

	#region ScpReaderLockSlimHolder

	public class ScpReaderWriterLockSlimHolder : IDisposable
	{
		private System.Threading.ReaderWriterLockSlim _slimReaderWriterLock;
		/// <summary>
		/// True only when the lock was created here, which is the only case in which Dispose
		/// disposes it.
		/// </summary>
		private bool _slimReaderWriterLockCreatedByConstructor;

		private bool _disposed = false;

		public ScpReaderWriterLockSlimHolder() : this(System.Threading.LockRecursionPolicy.NoRecursion)
		{
		}

		public ScpReaderWriterLockSlimHolder(System.Threading.LockRecursionPolicy recursionPolicy)
		{
			_slimReaderWriterLock = new System.Threading.ReaderWriterLockSlim(recursionPolicy);
			_slimReaderWriterLockCreatedByConstructor = true;
		}

		public ScpReaderWriterLockSlimHolder(System.Threading.ReaderWriterLockSlim slimReaderWriterLock)
		{
			_slimReaderWriterLock = slimReaderWriterLock ?? throw new ArgumentNullException(nameof(slimReaderWriterLock));
			_slimReaderWriterLockCreatedByConstructor = false;
		}

		/// <summary>
		/// Each call returns a new, already entered wrapper that the caller must dispose. Calls
		/// made after the holder is disposed throw.
		/// </summary>
		public ScpReaderWriterLockSlimBasicWrapper EnteredLockWrapper(ScpReaderWriterLockSlimMode mode)
		{
			if (_disposed)
			{
				throw new ObjectDisposedException(GetType().FullName);
			}
			return ScpReaderWriterLockSlimBasicWrapper.CreateEnteredLockWrapper(_slimReaderWriterLock, mode);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (!_disposed)
			{
				if (disposing)
				{
					// A lock passed in by the caller is left for the caller to dispose.
					if ((_slimReaderWriterLock != null) && _slimReaderWriterLockCreatedByConstructor)
					{
						_slimReaderWriterLock.Dispose();
						_slimReaderWriterLock = null;
					}
				}
				_disposed = true;
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}

	#endregion

	#region ScpReaderWriterLockSlimWrapper

	public class ScpReaderWriterLockSlimWrapper : ScpReaderWriterLockSlimBasicWrapper
	{
		/// <summary>
		/// Unlike CreateEnteredLockWrapper, this constructor does not take the lock; Enter must be
		/// called first.
		/// </summary>
		public ScpReaderWriterLockSlimWrapper(System.Threading.ReaderWriterLockSlim slimReaderWriterLock, ScpReaderWriterLockSlimMode mode) : base(slimReaderWriterLock, mode)
		{
			// Nothing to do.
		}

		public void Enter()
		{
			EnterMode();
		}

		/// <summary>
		/// Exit is Dispose, so a second Exit without an Enter in between releases nothing.
		/// </summary>
		public void Exit()
		{
			this.Dispose();
		}
	}

	#endregion
}
