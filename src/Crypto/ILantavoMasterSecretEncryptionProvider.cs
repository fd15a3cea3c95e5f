namespace De.Lantavo.Common.Crypto
{
    /// <summary>
    /// The abilities of a service to encrypt data using a combination of a sender's private key and the receiver's public key.
    /// </summary>
    public interface ILantavoMasterSecretEncryptionProvider
    {
        string PublicServerMasterKey { get; }

        void UpdatePublicServerMasterKey(string key);

        /// <summary>
        /// Encrypts the given <paramref name="plaintext"/> using the receiver's 
        /// public DHKey and the sender's private <see cref="ILantavoMasterSecretEncryptionProvider.PublicServerMasterKey"/> to generate a dh-session-key which will be used 
        /// to encrypt the <paramref name="plaintext"/>.
        /// </summary>
        /// <param name="plaintext">The unencrypted data which has to be encrypted.</param>
        /// <returns>the 
        /// publicDHKey: contains the corresponding dh public key of private key <see cref="ILantavoMasterSecretEncryptionProvider.PublicServerMasterKey"/>,
        /// encryptedText: contains the <paramref name="plaintext"/> encrypted,
        /// salt: containing the 8 byte salt (binary data),
        /// nonce: containing the 32 byte nonce (binary data).
        /// </returns>
        (string publicDHKey, string encryptedText, byte[] salt, byte[] nonce) Encrypt(string plaintext);

        /// <summary>
        /// Encrypts the given <paramref name="plaintext"/> using the receiver's 
        /// public DHKey and the sender's private <see cref="ILantavoMasterSecretEncryptionProvider.PublicServerMasterKey"/> to generate a dh-session-key which will be used 
        /// to encrypt the <paramref name="plaintext"/>.
        /// In addition to <see cref="ILantavoMasterSecretEncryptionProvider.Encrypt(string)"/> this overload will use the latest <see cref="ILantavoChangingSessionSalt.SessionSalts"/> for current active session.
        /// </summary>
        /// <param name="plaintext">The unencrypted data which has to be encrypted.</param>
        /// <returns>the 
        /// publicDHKey: contains the corresponding dh public key of private key <see cref="ILantavoMasterSecretEncryptionProvider.PublicServerMasterKey"/>,
        /// encryptedText: contains the <paramref name="plaintext"/> encrypted,
        /// salt: containing the 8 byte salt (binary data),
        /// nonce: containing the 32 byte nonce (binary data).
        /// </returns>
        (string publicDHKey, string encryptedText, byte[] salt, byte[] nonce) EncryptWithSessionSalt(string plaintext);

        /// <summary>
        /// Encrypts the given <paramref name="plaintext"/> using the receiver's 
        /// public DHKey and the sender's private <see cref="ILantavoMasterSecretEncryptionProvider.PublicServerMasterKey"/> to generate a dh-session-key which will be used 
        /// to encrypt the <paramref name="plaintext"/>.
        /// </summary>
        /// <param name="plaintext">The unencrypted data which has to be encrypted.</param>
        /// <param name="salt">The 8 byte salt for calculating encryption key.</param>
        /// <returns>the 
        /// publicDHKey: contains the corresponding dh public key of private key, <see cref="ILantavoMasterSecretEncryptionProvider.PublicServerMasterKey"/>
        /// encryptedText: contains the <paramref name="plaintext"/> encrypted,
        /// and nonce: containing the 32 byte nonce (binary data).
        /// </returns>
        (string publicDHKey, string encryptedText, byte[] salt, byte[] nonce) Encrypt(string plaintext, byte[] salt);
    }
}
