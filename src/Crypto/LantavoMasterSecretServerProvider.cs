/*
 * Holds the server's Diffie-Hellman master key pair and decrypts what clients encrypt against its
 * public half. Construction loads the private representation from MasterSecret.bin through
 * LantavoCryptoHelper.UnprotectStringFromFile. It rebuilds the public request string with
 * LantavoDiffieHellman.GenerateRequest(string) and requires the restored pair to format back to
 * the stored text. If loading fails, it creates a new 256-bit pair and writes the private string
 * back with ProtectStringToFile. Decrypt passes the sender's public key, ciphertext, salt and
 * nonce, together with the private string, to LantavoCryptoHelper. DecryptWithSessionSalt first
 * requires the salt to be valid for the session.
 */
namespace De.Lantavo.Common.Crypto
{
    using System;
    using System.Globalization;
    using System.IO;
    using System.Runtime.CompilerServices;

    public sealed class LantavoMasterSecretServerProvider : ILantavoMasterSecretDecryptionProvider, IDisposable
    {
        /// <summary>
        /// Name of the file in the given directory that holds the protected private key string.
        /// </summary>
        private const string MASTER_SECRET_FILE_NAME = "MasterSecret.bin";
        private readonly ILantavoSaltGenerator _saltGenerator;
        private readonly ILantavoChangingSessionSalt _sessionSaltProvider;
        private readonly string _directory;
        private readonly string _fullFilePath;
        private readonly LantavoStrongRandomNumberProvider _strongRandomNumberProvider;
        /// <summary>
        /// String in LantavoDiffieHellman.PrivateRepresentation form whose last field is the
        /// private exponent; it is only passed on to the decryption helper.
        /// </summary>
        private string _privateServerMasterKey;
        private bool _disposed;

        public string PublicServerMasterKey { get; private set; }

        public LantavoMasterSecretServerProvider(string directory, ILantavoSaltGenerator saltGenerator, ILantavoChangingSessionSalt sessionSaltProvider)
        {
            if (directory == null)
            {
                throw new ArgumentNullException("directory");
            }
            if (string.IsNullOrWhiteSpace(directory))
            {
                throw new ArgumentException("Value is null empty or consists only of white spaces!".ExceptionFormat(Array.Empty<object>()), "directory");
            }
            this._saltGenerator = saltGenerator ?? throw new ArgumentNullException("saltGenerator");
            this._sessionSaltProvider = sessionSaltProvider ?? throw new ArgumentNullException("sessionSaltProvider");
            this._directory = directory;
            // Wraps the salt generator's RNG without owning it, so Dispose does not dispose that
            // RNG.
            this._strongRandomNumberProvider = new LantavoStrongRandomNumberProvider(this._saltGenerator.CryptoProvider);
            this._fullFilePath = Path.Combine(this._directory, "MasterSecret.bin");
            // Initialize traces and swallows its exceptions, so failure only shows as a null key
            // here.
            this.Initialize();
            if (this._privateServerMasterKey == null)
            {
                throw new InvalidOperationException("Master-secret failed to initialize");
            }
        }

        public string Decrypt(string encryptedText, string publicSenderDHKey, byte[] salt, byte[] nonce)
        {
            if (encryptedText == null)
            {
                throw new ArgumentNullException("encryptedText");
            }
            if (publicSenderDHKey == null)
            {
                throw new ArgumentNullException("publicSenderDHKey");
            }
            if (salt == null)
            {
                throw new ArgumentNullException("salt");
            }
            if (salt.Length == 0)
            {
                throw new ArgumentException("Length must be greater then 0", "salt");
            }
            // nonce is not checked here and goes to the helper as given.
            return LantavoCryptoHelper.DecryptStringFromBase64DHAesWithNonce(this._strongRandomNumberProvider, encryptedText, publicSenderDHKey, this._privateServerMasterKey, salt, nonce);
        }

        public string DecryptWithSessionSalt(string encryptedText, string publicSenderDHKey, byte[] salt, byte[] nonce)
        {
            if (encryptedText == null)
            {
                throw new ArgumentNullException("encryptedText");
            }
            if (publicSenderDHKey == null)
            {
                throw new ArgumentNullException("publicSenderDHKey");
            }
            if (salt == null)
            {
                throw new ArgumentNullException("salt");
            }
            if (salt.Length == 0)
            {
                throw new ArgumentException("Length must be greater then 0", "salt");
            }
            // A salt that is not valid gets a traced warning and null instead of an exception, so
            // callers must check for null.
            if (this._sessionSaltProvider.IsSessionSaltValid(salt))
            {
                return LantavoCryptoHelper.DecryptStringFromBase64DHAesWithNonce(this._strongRandomNumberProvider, encryptedText, publicSenderDHKey, this._privateServerMasterKey, salt, nonce);
            }
            LantavoTracer.TraceWarning("Salt is not valid.", Array.Empty<object>());
            return null;
        }

        private void Initialize()
        {
            if (this._privateServerMasterKey == null)
            {
                try
                {
                    // A FileNotFoundException from this only traces a warning and leaves the key
                    // null, so the block below creates a new pair.
                    this._privateServerMasterKey = LantavoCryptoHelper.UnprotectStringFromFile(this._fullFilePath);
                    using (LantavoDiffieHellman diffieHellman = new LantavoDiffieHellman(this._strongRandomNumberProvider, 0x100))
                    {
                        // Parses the stored fields and recomputes the public value from the stored
                        // exponent.
                        this.PublicServerMasterKey = diffieHellman.GenerateRequest(this._privateServerMasterKey);
                        // The restored instance must format back to exactly the stored text; on
                        // any mismatch the catch below discards both keys.
                        if (this._privateServerMasterKey != diffieHellman.PrivateRepresentation)
                        {
                            throw new InvalidOperationException("Couldn't get master-secret key-pair");
                        }
                    }
                }
                catch (FileNotFoundException exception)
                {
                    LantavoTracer.TraceWarning(exception.MessageAndType(), Array.Empty<object>());
                }
                catch (Exception exception)
                {
                    // Any failure other than a missing file clears both keys, so the next block
                    // writes a new pair to the same path.
                    LantavoTracer.TraceException(exception);
                    this._privateServerMasterKey = null;
                    this.PublicServerMasterKey = null;
                }
            }
            if (this._privateServerMasterKey == null)
            {
                try
                {
                    using (LantavoDiffieHellman diffieHellman = new LantavoDiffieHellman(this._strongRandomNumberProvider, 0x100))
                    {
                        this.PublicServerMasterKey = diffieHellman.GenerateRequest();
                        // Read before the using block ends, because Dispose resets the instance
                        // and PrivateRepresentation would then be null.
                        this._privateServerMasterKey = diffieHellman.PrivateRepresentation;
                        LantavoCryptoHelper.ProtectStringToFile(this._privateServerMasterKey, this._fullFilePath);
                    }
                }
                catch (Exception exception)
                {
                    // If saving throws, the new pair is still used in memory and the constructor
                    // succeeds.
                    LantavoTracer.TraceException(exception);
                }
            }
        }

        /// <summary>
        /// Same format as the client's ToString, keyed on the private key.
        /// </summary>
        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "Secret {0} available", (this._privateServerMasterKey == null) ? "NOT" : string.Empty);
        }

        private void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                if (disposing && (this._strongRandomNumberProvider != null))
                {
                    this._strongRandomNumberProvider.Dispose();
                }
                // After disposal Decrypt gets a null private key.
                this._privateServerMasterKey = null;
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
