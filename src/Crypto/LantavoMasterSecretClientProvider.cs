/*
 * Encrypts strings for a server whose public Diffie-Hellman request string it holds. Each Encrypt
 * overload settles on a salt: a fresh 32-byte random one, the current session salt, or one the
 * caller supplies. It then hands the plaintext, the server key and the salt to
 * LantavoCryptoHelper.EncryptStringToBase64DHAesWithNonce. The result is the helper's sender
 * public key, ciphertext and nonce together with the salt, which are the values the server's
 * Decrypt methods take.
 */
namespace De.Lantavo.Common.Crypto
{
    using System;
    using System.Globalization;
    using System.Runtime.CompilerServices;

    public sealed class LantavoMasterSecretClientProvider : ILantavoMasterSecretEncryptionProvider, IDisposable
    {
        private readonly ILantavoSaltGenerator _saltGenerator;
        private readonly ILantavoChangingSessionSalt _sessionSaltProvider;
        private readonly LantavoStrongRandomNumberProvider _strongRandomNumberProvider;
        private bool _disposed;

        /// <summary>
        /// Replaced through UpdatePublicServerMasterKey and nulled by Dispose.
        /// </summary>
        public string PublicServerMasterKey { get; private set; }

        public LantavoMasterSecretClientProvider(ILantavoSaltGenerator saltGenerator, ILantavoChangingSessionSalt sessionSaltProvider, string publicServerMasterKey)
        {
            this._saltGenerator = saltGenerator ?? throw new ArgumentNullException("saltGenerator");
            this._sessionSaltProvider = sessionSaltProvider ?? throw new ArgumentNullException("sessionSaltProvider");
            this.PublicServerMasterKey = publicServerMasterKey ?? throw new ArgumentNullException("publicServerMasterKey");
            // A non-null RNG passed to the wrapper is not owned by it, so disposing this class
            // leaves the salt generator's RNG open.
            this._strongRandomNumberProvider = new LantavoStrongRandomNumberProvider(this._saltGenerator.CryptoProvider);
        }

        public void UpdatePublicServerMasterKey(string key)
        {
            this.PublicServerMasterKey = key ?? throw new ArgumentNullException("key");
        }

        public (string publicDHKey, string encryptedText, byte[] salt, byte[] nonce) Encrypt(string plaintext)
        {
            if (plaintext == null)
            {
                throw new ArgumentNullException("plaintext");
            }
            // Unlike GetSalt, GetBytes can produce zero bytes, and each call gets a new salt.
            byte[] salt = new byte[0x20];
            this._strongRandomNumberProvider.GetBytes(salt);
            return this.Encrypt(plaintext, salt);
        }

        public (string publicDHKey, string encryptedText, byte[] salt, byte[] nonce) EncryptWithSessionSalt(string plaintext)
        {
            if (plaintext == null)
            {
                throw new ArgumentNullException("plaintext");
            }
            // Uses the session provider's current salt, which
            // LantavoMasterSecretServerProvider.DecryptWithSessionSalt checks against its list of
            // valid salts.
            return this.Encrypt(plaintext, this._sessionSaltProvider.GetActualSalt());
        }

        public (string publicDHKey, string encryptedText, byte[] salt, byte[] nonce) Encrypt(string plaintext, byte[] salt)
        {
            if (plaintext == null)
            {
                throw new ArgumentNullException("plaintext");
            }
            if (salt == null)
            {
                throw new ArgumentNullException("salt");
            }
            // Null is rejected above and an empty array here, so the helper always gets at least
            // one salt byte.
            if (salt.Length == 0)
            {
                throw new ArgumentException("Length must be greater then 0", "salt");
            }
            (string publicDHKey, string encryptedText, byte[] nonce) = LantavoCryptoHelper.EncryptStringToBase64DHAesWithNonce(this._strongRandomNumberProvider, plaintext, this.PublicServerMasterKey, salt);
            // The salt is returned with the other values because decryption needs the same salt
            // and nonce.
            return (publicDHKey, encryptedText, salt, nonce);
        }

        public override string ToString()
        {
            // Yields "Secret NOT available" when there is no key, and otherwise a double space
            // between "Secret" and "available".
            return string.Format(CultureInfo.InvariantCulture, "Secret {0} available", (this.PublicServerMasterKey == null) ? "NOT" : string.Empty);
        }

        private void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                if (disposing && (this._strongRandomNumberProvider != null))
                {
                    this._strongRandomNumberProvider.Dispose();
                }
                // After this, ToString reports NOT.
                this.PublicServerMasterKey = null;
                this._disposed = true;
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
