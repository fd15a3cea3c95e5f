using System;
using System.Collections.Generic;

namespace De.Lantavo.Common
{
	/// <summary>
	/// Can be used on every object that has a change notification for the session salt.
	/// </summary>
	public interface ILantavoChangingSessionSalt
	{
		/// <summary>
		/// To avoid memory violation it must be forced to lock this object before session salt is overwritten.
		/// The related lock is only necessary on <see cref="ILantavoChangingSessionSalt.FinalSalt"/>.
		/// </summary>
		object SessionSaltLock { get; }

		/// <summary>
		/// List of all stored salts.
		/// </summary>
		IEnumerable<byte[]> SessionSalts { get; }

		event EventHandler<EventArgs> SessionSaltChanged;

		/// <summary>
		/// Switch to different session salt. No more changed must be done after this point.
		/// </summary>
		void FinalSalt();

		/// <summary>
		/// Receive the actual session salt.
		/// </summary>
		byte[] GetActualSalt();
	}
}
