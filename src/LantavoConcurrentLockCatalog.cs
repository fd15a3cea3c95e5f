/*
 * Hands out one single-slot semaphore per key from a concurrent dictionary, so callers acquiring
 * the same key go through one at a time. AcquireLock makes a candidate semaphore, keeps whichever
 * one the dictionary already holds, and waits on it. ReleaseLock looks up that same entry and
 * releases it. Each semaphore is flagged with DisposeWhenNoLongerOccupied, and its
 * NoLongerOccupied event removes its entry, so a waiter can find its semaphore already disposed
 * and must retry with a new one. Dispose disposes every remaining semaphore and blocks all later
 * calls.
 */
using System;
using System.Collections.Concurrent;
using System.Threading;

namespace De.Lantavo.Common
{
	///<summary>Manages a dynamic amount of <see cref="T:System.Threading.SemaphoreSlim"/> objects.</summary>
	public class LantavoConcurrentLockCatalog<TKey> : IDisposable
	{
		#region Fields (3)

		/// <summary>
		/// Caps how many times AcquireLock retries when Wait keeps hitting a disposed semaphore;
		/// after 100 such failures the call gives up with MemberAccessException.
		/// </summary>
		private const int _nonDisposedAttemptsLimit = 100;
		private ConcurrentDictionary<TKey, LantavoSemaphoreSlim> _lockCatalog;
		private bool _disposed;

		#endregion Fields

		#region Constructors (1)

		///<summary>Initializes an instance of the class <see cref="LantavoConcurrentLockCatalog{TKey}"/>.</summary>
		public LantavoConcurrentLockCatalog()
		{
			_lockCatalog = new ConcurrentDictionary<TKey, LantavoSemaphoreSlim>();
		}

		#endregion Constructors

		#region Methods (5)

		/// <summary>Acquires the lock for the specified <see cref="P:key"/>.
		/// <para>Potentially blocks (indefinitely) the caller thread.</para></summary>
		/// <param name="key">The key identifying the lock object.</param>
		/// <exception cref="ObjectDisposedException">The instance of this class was disposed.</exception>
		/// <exception cref="MemberAccessException">The lock could not be accessed.</exception>
		public void AcquireLock(TKey key)
		{
			if(_disposed) throw new ObjectDisposedException(GetType().FullName);

			LantavoSemaphoreSlim semaphore;
			ObjectDisposedException objDispEx;
			var tryCount = 0;
			do
			{
				tryCount++;
				// Reset on each pass so the finally below compares only against this pass's
				// result; if NewSemaphore or GetOrAdd throws, semaphore stays null and the
				// candidate is disposed.
				semaphore = null;
				LantavoSemaphoreSlim newSemaphore = null;
				try
				{
					newSemaphore = NewSemaphore(key);
					semaphore = _lockCatalog.GetOrAdd(key, newSemaphore);
				}
				finally
				{
					// A candidate that lost to an existing entry is never stored, so it is
					// disposed here; the stored one is kept.
					if(newSemaphore != null && newSemaphore != semaphore)
					{
						newSemaphore.Dispose();
					}
				}
				try
				{
					// Wait throws ObjectDisposedException if the semaphore was disposed after
					// GetOrAdd returned it; the loop then fetches or creates a fresh entry.
					// Example: pass 1 fails, pass 2 succeeds, so tryCount is 2 and the debug trace
					// below logs 2 iterations.
					semaphore.Wait();
					objDispEx = null;
				}
				catch(ObjectDisposedException odEx)
				{
					objDispEx = odEx;
				}
			} while(objDispEx!=null && tryCount < _nonDisposedAttemptsLimit);

			// Reached only when all 100 passes hit a disposed semaphore.
			if (objDispEx != null)
			{
				LantavoTracer.TraceWarning("Semaphore disposed despite {0} iterations.", tryCount);
				throw new MemberAccessException(LantavoNewToolsPortable.ExceptionFormat("The lock could not be accessed."), objDispEx);
			}
			if (tryCount > 1)
				LantavoTracer.TraceDebug("Needed {0} iterations to get a non-disposed semaphore.", tryCount);
		}

		/// <summary>Releases the lock for the specified <see cref="P:key"/>.</summary>
		/// <param name="key">The key identifying the lock object.</param>
		/// <exception cref="ObjectDisposedException">The instance of this class was disposed.</exception>
		/// <exception cref="MemberAccessException">The lock could not be accessed.</exception>
		/// <exception cref="SemaphoreFullException">The lock was released but was not acquired before.</exception>
		public void ReleaseLock(TKey key)
		{
			if(_disposed) throw new ObjectDisposedException(GetType().FullName);

			LantavoSemaphoreSlim semaphore;
			// A missing key means no caller holds this lock, so the release is reported as
			// unmatched.
			if (_lockCatalog.TryGetValue(key, out semaphore))
			{
				try
				{
					semaphore.Release();
				}
				catch (ObjectDisposedException objDispEx)
				{
					throw new MemberAccessException(LantavoNewToolsPortable.ExceptionFormat("The lock could not be accessed."), objDispEx);
				}
				catch (SemaphoreFullException semaFullEx)
				{
					throw new SemaphoreFullException(LantavoNewToolsPortable.ExceptionFormat("The lock was released but was not acquired before."), semaFullEx);
				}
			}
			else throw new SemaphoreFullException(LantavoNewToolsPortable.ExceptionFormat("The lock was released but was not acquired before."));
		}

		private LantavoSemaphoreSlim NewSemaphore(TKey key)
		{
			LantavoSemaphoreSlim newSem = null;
			try
			{
				// An initial count of 1 lets one caller hold the key at a time; Tag keeps the key
				// so the event handler can find the entry to remove.
				newSem = new LantavoSemaphoreSlim(1, true) { Tag = key, DisposeWhenNoLongerOccupied = true };
				newSem.NoLongerOccupied += Semaphore_NoLongerOccupied;

				var result = newSem;
				// Nulling newSem hands ownership to the caller, so the finally disposes the
				// semaphore only if setup threw.
				newSem = null;
				return result;
			}
			finally
			{
				if (newSem != null) newSem.Dispose();
			}
		}

		private void Semaphore_NoLongerOccupied(object sender, EventArgs e)
		{
			LantavoSemaphoreSlim sem = sender as LantavoSemaphoreSlim;
			TKey key;
			// The entry is removed only when the sender is a semaphore whose Tag casts back to a
			// non-null key; a failed removal is only traced, never thrown.
			if((sem != null) 
				&& LantavoNewToolsPortable.TryCast(sem.Tag, out key) 
				&& (key != null) 
				&& !_lockCatalog.TryRemove(key, out sem))
			{
				LantavoTracer.TraceWarning("A value with key '{0}' could not be removed.", key);
			}
		}

		///<summary>Releases all resource used by this instance of this class (and optionally by its base classes).</summary>
		///<param name="disposing">
		///	<para>
		///		If <c>true</c>, this method was called by <see cref="M:System.IDisposable.Dispose()"/> (explicit disposal). Dispose managed or unmanaged resources owned by the instance.
		///	</para>
		///	<para>
		///		or
		///	</para>
		///	<para>
		///		if <c>false</c> a call by a finalizer (implicit disposal). (Dispose unmanaged resources only, as the managed resources have possibly already been disposed.) 
		///	</para>
		///</param>
		protected virtual void Dispose(bool disposing)
		{
			if (!_disposed)
			{
				if (disposing)
				{
					if (_lockCatalog != null)
					{
						// Disposes each semaphore still stored, then drops the dictionary; setting
						// _disposed afterwards makes AcquireLock and ReleaseLock throw
						// ObjectDisposedException.
						foreach (var sem in _lockCatalog.Values)
						{
							if (sem != null) sem.Dispose();
						}
						_lockCatalog = null;
					}
				}

				_disposed = true;
			}
		}

		///<summary>Releases all resource used by this instance.</summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		#endregion Methods
	}
}
