namespace De.Lantavo.Common.Crypto
{
    /// <summary>
    /// The abilities of a service to decrypt data being encrypted by a combination of a sender's private key and the receiver's public key (and vice versa).
    /// </summary>
    public interface ILantavoMasterSecretDecryptionProvider
    {
        /// <summary>
        /// Decrypt the given <paramref name="encryptedText"/> using the receiver's 
        /// private <see cref="De.Lantavo.Common.Cryptography.Dh2048MasterKey"/> and the sender's (<paramref name="publicSenderDHKey"/>) 
        /// public <see cref="De.Lantavo.Common.Cryptography.Dh2048MasterKey"/> to generate a dh-session-key which will be used 
        /// to decrypt the <paramref name="encryptedText"/>.
        /// </summary>
        /// <param name="encryptedText">The encrypted data which has to be decrypted into plaintext.</param>
        /// <param name="publicSenderDHKey">The sender's public <see cref="De.Lantavo.Common.Cryptography.Dh2048MasterKey"/>.</param>
        /// <param name="salt">The 8 byte salt (binary data).</param>
        /// <param name="nonce">The 32 byte nonce (secret known only by the receiver).</param>
        /// <returns>A plaintext of the <paramref name="encryptedText"/></returns>
        string Decrypt(string encryptedText, string publicSenderDHKey, byte[] salt, byte[] nonce);

        /// <summary>
        /// Decrypt the given <paramref name="encryptedText"/> using the receiver's 
        /// private <see cref="De.Lantavo.Common.Cryptography.Dh2048MasterKey"/> and the sender's (<paramref name="publicSenderDHKey"/>) 
        /// public <see cref="De.Lantavo.Common.Cryptography.Dh2048MasterKey"/> to generate a dh-session-key which will be used 
        /// to decrypt the <paramref name="encryptedText"/>.
        /// </summary>
        /// <param name="encryptedText">The encrypted data which has to be decrypted into plaintext.</param>
        /// <param name="publicSenderDHKey">The sender's public <see cref="De.Lantavo.Common.Cryptography.Dh2048MasterKey"/>.</param>
        /// <param name="salt">The 8 byte salt (binary data) representing one of the current active salts.</param>
        /// <param name="nonce">The 32 byte nonce (secret known only by the receiver).</param>
        /// <returns>A plaintext of the <paramref name="encryptedText"/></returns>
        string DecryptWithSessionSalt(string encryptedText, string publicSenderDHKey, byte[] salt, byte[] nonce);
    }
}
