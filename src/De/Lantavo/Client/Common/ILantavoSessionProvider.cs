/*
 * Declares a session contract: build tokens from a secret, check tokens against a secret and salt,
 * hand out and validate salts, and announce salt changes.
 */
using System.Collections.Generic;

namespace De.Lantavo.Client.Common {
    public interface ILantavoSessionProvider {
        object SessionSaltLock { get; }
        IEnumerable<byte[]> SessionSalts { get; }
        byte[] CreateActualSessionToken(byte[] secret);
        bool CheckSessionToken(byte[] sessionToken, byte[] secret, byte[] sessionSalt);
        byte[] GetSessionSalt();
        bool IsSessionSaltValid(byte[] sessionSalt);

        event System.EventHandler<System.EventArgs> SessionSaltChanged;
    }
}
