using System;
using System.Collections.Generic;

namespace De.Lantavo.Common.Crypto
{
    public interface ILantavoChangingSessionSalt
    {
        /// <summary>
        /// Lock object to guard access to SessionSalts
        /// </summary>
        object SessionSaltLock { get; }

        /// <summary>
        /// This enumeration potentially contains more than the enumerated
        /// number of salts. When enumerating we only need and should consider the
        /// latest N salts, where N is equal to the number of media panel slots.
        /// </summary>
        IEnumerable<byte[]> SessionSalts { get; } 

        /// <summary>
        /// Will be raised when <see cref="SessionSalts"/> changed.
        /// </summary>
        event EventHandler<EventArgs> SessionSaltChanged;

        /// <summary>
        /// Checks if the given session salt is (also) stored in the local
        /// <see cref="SessionSalts"/> list.
        /// 
        /// Implementation class has to ensure that <see cref="SessionSaltLock"/> is locked
        /// while it is looking up the list.
        /// </summary>
        /// <param name="sessionSalt">salt to check</param>
        /// <returns>true if the salt is (also) in the local <see cref="SessionSalts"/> list, false otherwise.</returns>
        bool IsSessionSaltValid(byte[] sessionSalt);

        /// <summary>
        /// Adds the currently used salt (<see cref="ILantavoSaltGenerator.GetSalt"/>) to the
        /// <see cref="SessionSalts"/> list.
        /// 
        /// Implementation class has to ensure that <see cref="SessionSaltLock"/> is locked
        /// while it takes care about the all objects/values that depend on this change.
        /// </summary>
        void FinalSalt();

        /// <returns>actually used salt if <see cref="SessionSalts"/> is empty or the latest session salt</returns>
        byte[] GetActualSalt();
    }
}
