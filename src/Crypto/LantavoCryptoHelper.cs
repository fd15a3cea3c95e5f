namespace De.Lantavo.Common.Crypto
{
  //! Classes for crypting
  /*! \ingroup GR_com_crypt */

  using System;
  using System.IO;
  using System.Security.Cryptography;
  using System.Text;

  
  /// <summary>
  /// static methods for crypting
  /// </summary>
  public static class LantavoCryptoHelper
  {
    #region CreateCrypting

    /// <summary>
    /// Encrypts the byte array with a salt xor <see cref="Xor(byte[], byte[])"/>  and  encrypt with given key
    /// </summary>
    /// <param name="plaintext">plaintext</param>
    /// <param name="salt">salt</param>
    /// <param name="key">key</param>
    /// <param name="fOAEP">true to perform direct System.Security.Cryptography.RSA encryption using OAEP padding (only available on a computer running Microsoft
    /// Windows XP or later); otherwise, false to use PKCS#1 v1.5 padding.
    /// </param>
    /// <returns>encrypted plaintext as byte array</returns>
    public static byte[] EncryptStringToBytesRsa(
      string plaintext,
      byte[] salt,
      RSAParameters key,
      bool fOAEP)
    {
      if (plaintext == null)
      {
        throw new ArgumentNullException("plaintext");
      }

      // Create an RSACryptoServiceProvider object
      // with the specified key.
      byte[] encrypted;

      using (var provider = new RSACryptoServiceProvider())
      {
        provider.ImportParameters(key);

        var plainBuffer = Encoding.Default.GetBytes(plaintext);

        if (salt != null)
        {
          plainBuffer.Xor(salt);
        }

        // Encrypt the string to an array of bytes.
        encrypted = provider.Encrypt(plainBuffer, fOAEP);

        provider.Clear();
      }

      return encrypted;
    }

    /// <summary>
    /// First decrypts the given byte array with the given key and
    /// then uses Xor <see cref="Xor(byte[], byte[])"/> with the salt
    /// </summary>
    /// <param name="cipherText">byte array to decrypt</param>
    /// <param name="salt">salt</param>
    /// <param name="key">key</param>
    /// <param name="fOAEP">true to perform direct System.Security.Cryptography.RSA encryption using OAEP padding (only available on a computer running Microsoft
    /// Windows XP or later); otherwise, false to use PKCS#1 v1.5 padding.
    /// </param>
    /// <returns>decrypted byte array as string</returns>
    public static string DecryptStringFromBytesRsa(byte[] cipherText, byte[] salt, RSAParameters key, bool fOAEP)
    {
      if (cipherText == null)
      {
        throw new ArgumentNullException("cipherText");
      }

      // Declare the string used to hold
      // the decrypted text.
      string plaintext = null;

      // Create an RSACryptoServiceProvider object
      // with the specified key.
      using (var provider = new RSACryptoServiceProvider())
      {
        provider.ImportParameters(key);

        // Decrypt the bytes to a string.
        var decryptedBuffer = provider.Decrypt(cipherText, fOAEP);

        if (salt != null)
        {
          decryptedBuffer.Xor(salt);
        }

        plaintext = Encoding.Default.GetString(decryptedBuffer);

        provider.Clear();
      }

      return plaintext;
    }

    /// <summary>
    /// encrypts the string with the key and uses the salt as init vector
    /// </summary>
    /// <param name="plaintext">the string to be encrypted</param>
    /// <param name="key">the key for encryption</param>
    /// <param name="salt">the static salt for encryption</param>
    /// <returns>the encrypted data</returns>
    public static byte[] EncryptStringToBytesAes(string plaintext, byte[] key, byte[] salt)
    {
      if (plaintext == null)
      {
        throw new ArgumentNullException("plaintext");
      }

      if (key == null)
      {
        throw new ArgumentNullException("key");
      }

      if (key.Length == 0)
      {
        throw new ArgumentException("Length must be greater then 0", "key");
      }

      if (salt == null)
      {
        throw new ArgumentNullException("salt");
      }

      if (salt.Length == 0)
      {
        throw new ArgumentException("Length must be greater then 0", "salt");
      }

      // Declare the byte array to hold the encrypted text.
      byte[] encrypted;

      // Create an Rijndael object
      // with the specified key and IV.
      using (var rijAlg = new RijndaelManaged())
      {
        var encryptor = rijAlg.CreateEncryptor(CreateByteArrayWithModifiedLength(key, rijAlg.Key.Length), CreateByteArrayWithModifiedLength(salt, rijAlg.IV.Length));

        // Create the streams used for encryption.
        MemoryStream msEncrypt = null;
        CryptoStream csEncrypt = null;

        try
        {
          msEncrypt = new MemoryStream();
          csEncrypt = new CryptoStream(msEncrypt, encryptor, CryptoStreamMode.Write);

          using (var swEncrypt = new StreamWriter(csEncrypt))
          {
            swEncrypt.Write(plaintext);
            swEncrypt.Flush();
            csEncrypt.FlushFinalBlock();
            encrypted = msEncrypt.ToArray();
          }
        }
        finally
        {
          if (csEncrypt != null) csEncrypt.Dispose();
          if (msEncrypt != null) msEncrypt.Dispose();
        }
      }

      // Return the encrypted bytes from the memory stream.
      return encrypted;
    }

    /// <summary>
    /// Encrypts the string with Aes.
    /// Creates a random Nonce and used this nonce as IV for encryption.
    /// <para>
    /// The nonce is an public buffer which must be sended to the receiver
    /// so this can decrypt the data with <see cref="DecryptStringFromBytesAesWithNonce"/>
    /// </para>
    /// </summary>
    /// <param name="plaintext">plain text</param>
    /// <param name="key">the key</param>
    /// <param name="salt">the salt - used to Xor with the nonce</param>
    /// <returns>A tuple of (the encrpted buffer / the nonce)</returns>
    public static (byte[] encrpted, byte[] nonce) EncryptStringToBytesAesWithNonce(string plaintext, byte[] key, byte[] salt)
    {
      if (plaintext == null)
      {
        throw new ArgumentNullException("plaintext");
      }

      if (key == null)
      {
        throw new ArgumentNullException("key");
      }

      if (key.Length == 0)
      {
        throw new ArgumentException("Length must be greater then 0", "key");
      }

      if (salt == null)
      {
        throw new ArgumentNullException("salt");
      }

      if (salt.Length == 0)
      {
        throw new ArgumentException("Length must be greater then 0", "salt");
      }

      // Declare the byte array to hold the encrypted text.
      byte[] encrypted;

      byte[] nonce;

      // Create an Rijndael object
      // with the specified key and IV.
      using (var rijAlg = new RijndaelManaged())
      {
        rijAlg.GenerateIV();

        nonce = (byte[])rijAlg.IV.Clone();

        var xorSalt = CreateXORedArray(nonce, salt);

        var encryptor = rijAlg.CreateEncryptor(CreateByteArrayWithModifiedLength(key, rijAlg.Key.Length), CreateByteArrayWithModifiedLength(xorSalt, rijAlg.IV.Length));

        // Create the streams used for encryption.
        MemoryStream msEncrypt = null;
        CryptoStream csEncrypt = null;

        try
        {
          msEncrypt = new MemoryStream();
          csEncrypt = new CryptoStream(msEncrypt, encryptor, CryptoStreamMode.Write);

          using (var swEncrypt = new StreamWriter(csEncrypt))
          {
            //Write all data to the stream.
            swEncrypt.Write(plaintext);
            swEncrypt.Flush();
            csEncrypt.FlushFinalBlock();
            encrypted = msEncrypt.ToArray();
          }
        }
        finally
        {
          if (csEncrypt != null) csEncrypt.Dispose();
          if (msEncrypt != null) msEncrypt.Dispose();
        }
      }

      // Return the encrypted bytes from the memory stream.
      return (encrypted, nonce);
    }

    /// <summary>
    /// decrypts the byte array with a salt and init vector
    /// </summary>
    /// <param name="cipherText">chipher text</param>
    /// <param name="key">key</param>
    /// <param name="salt">salt /  init vector</param>
    /// <returns>Decrypted buffer as string</returns>
    public static string DecryptStringFromBytesAes(byte[] cipherText, byte[] key, byte[] salt)
    {
      if (cipherText == null)
      {
        throw new ArgumentNullException("cipherText");
      }

      if (key == null)
      {
        throw new ArgumentNullException("key");
      }

      if (key.Length == 0)
      {
        throw new ArgumentException("Length must be greater then 0", "key");
      }

      if (salt == null)
      {
        throw new ArgumentNullException("salt");
      }

      if (salt.Length == 0)
      {
        throw new ArgumentException("Length must be greater then 0", "salt");
      }

      // Declare the string used to hold
      // the decrypted text.
      string plaintext = null;

      // Create an Rijndael object
      // with the specified key and IV.
      using (var rijAlg = new RijndaelManaged())
      {
        var decryptor = rijAlg.CreateDecryptor(CreateByteArrayWithModifiedLength(key, rijAlg.Key.Length), CreateByteArrayWithModifiedLength(salt, rijAlg.IV.Length));

        // Create the streams used for decryption.
        MemoryStream msDecrypt = null;
        CryptoStream csDecrypt = null;

        try
        {
          msDecrypt = new MemoryStream(cipherText);
          csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read);

          // After creating the new Crypto stream the msDecrypt is handled by the crypto stream.
          msDecrypt = null;

          using (var srDecrypt = new StreamReader(csDecrypt))
          {
            // After creating the new Stream Reader the csDecrypt of msDecrypt is handled by the stream reader...
            csDecrypt = null;

            // Read the decrypted text from the stream reader.
            plaintext = srDecrypt.ReadToEnd();
          }
        }
        finally
        {
          if (csDecrypt != null) csDecrypt.Dispose();
          if (msDecrypt != null) msDecrypt.Dispose();
        }
      }

      return plaintext;
    }

    /// <summary>
    /// Decrypts the string with AES.
    /// <para>
    /// The sender encrypts the data with <see cref="EncryptStringToBytesAesWithNonce"/>,
    /// the receiver decrypts it using the same nonce value which was created on the sender.
    /// </para>
    /// </summary>
    /// <param name="cipherText">The cipher text.</param>
    /// <param name="key">The key.</param>
    /// <param name="salt">The salt - used to xor the nonce</param>
    /// <param name="nonce">The nonce.</param>
    /// <returns>the decrypted data as string</returns>
    /// <exception cref="System.ArgumentNullException">cipherText
    /// or
    /// key
    /// or
    /// salt</exception>
    /// <exception cref="System.ArgumentException">Length must be greater then 0;cipherText
    /// or
    /// key
    /// or
    /// salt</exception>
    public static string DecryptStringFromBytesAesWithNonce(byte[] cipherText, byte[] key, byte[] salt, byte[] nonce)
    {
      if (cipherText == null)
      {
        throw new ArgumentNullException("cipherText");
      }

      if (cipherText.Length == 0)
      {
        throw new ArgumentException("Length must be greater then 0", "cipherText");
      }

      if (key == null)
      {
        throw new ArgumentNullException("key");
      }

      if (key.Length == 0)
      {
        throw new ArgumentException("Length must be greater then 0", "key");
      }

      if (salt == null)
      {
        throw new ArgumentNullException("salt");
      }

      if (salt.Length == 0)
      {
        throw new ArgumentException("Length must be greater then 0", "salt");
      }

      // Declare the string used to hold
      // the decrypted text.
      string plaintext = null;

      // Create an Rijndael object
      // with the specified key and IV.
      using (var rijAlg = new RijndaelManaged())
      {
        byte[] newSalt;

        if (nonce != null)
        {
          newSalt = CreateXORedArray(nonce, salt);
        }
        else
        {
          newSalt = salt;
        }

        var decryptor = rijAlg.CreateDecryptor(CreateByteArrayWithModifiedLength(key, rijAlg.Key.Length), CreateByteArrayWithModifiedLength(newSalt, rijAlg.IV.Length));

        // Create the streams used for decryption.
        MemoryStream msDecrypt = null;
        CryptoStream csDecrypt = null;

        try
        {
          msDecrypt = new MemoryStream(cipherText);
          csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read);

          // After creating the new Crypto stream the msDecrypt is handled by the crypto stream.
          msDecrypt = null;

          using (var srDecrypt = new StreamReader(csDecrypt))
          {
            // After creating the new Stream Reader the csDecrypt of msDecrypt is handled by the stream reader...
            csDecrypt = null;

            // Read the decrypted text from the stream reader.
            plaintext = srDecrypt.ReadToEnd();
          }
        }
        finally
        {
          if (csDecrypt != null) csDecrypt.Dispose();
          if (msDecrypt != null) msDecrypt.Dispose();
        }
      }

      return plaintext;
    }

    /// <summary>
    /// creates an new array with xor <see cref="Xor(byte[], byte[])"/> the data and the salt
    /// </summary>
    /// <param name="data">the data to xor with salt</param>
    /// <param name="salt">the salt to xor with data</param>
    /// <returns>new xored array</returns>
    public static byte[] CreateXORedArray(this byte[] data, byte[] salt)
    {
      if (data == null)
      {
        throw new ArgumentNullException("data");
      }

      if (salt == null)
      {
        throw new ArgumentNullException("salt");
      }

      if (salt.Length == 0)
      {
        throw new ArgumentException("Length must be greater then 0", "salt");
      }

      var newBuffer = new byte[data.Length];

      for (int i = 0; i < data.Length; i++)
      {
        newBuffer[i] = (byte)(data[i] ^ (byte)salt[i % salt.Length]);
      }

      return newBuffer;
    }

    /// <summary>
    /// XORs the data with the salt
    /// </summary>
    /// <param name="data">the data to salt</param>
    /// <param name="salt">the salt to data</param>
    public static void Xor(this byte[] data, byte[] salt)
    {
      if (data == null)
      {
        throw new ArgumentNullException("data");
      }

      if (salt == null)
      {
        throw new ArgumentNullException("salt");
      }

      if (salt.Length == 0)
      {
        throw new ArgumentException("Length must be greater then 0", "salt");
      }

      for (int i = 0; i < data.Length; i++)
      {
        data[i] = (byte)(data[i] ^ (byte)salt[i % salt.Length]);
      }
    }


    /// <summary>
    /// Due to Security Bug in .net <see href="https://docs.microsoft.com/en-us/dotnet/standard/security/vulnerabilities-cbc-mode"/> KeyLength &lt; BlockLength ... problems will occur !!!
    /// Workaround is to modify key length and initvector length to fix length of BlockLength
    /// 
    /// This method creates the modified array with: <br/>
    /// <code>
    /// for (int i = 0; i &lt; modifiedByteArray.Length; i++)
    /// {
    ///   modifiedByteArray[i] = input[i % input.Length];
    /// }
    /// </code>
    /// </summary>
    /// <param name="input">byte array to modify</param>
    /// <param name="length">the length</param>
    /// <returns>modifed byte array</returns>
    public static byte[] CreateByteArrayWithModifiedLength(this byte[] input, int length)
    {
      if (input == null)
      {
        throw new ArgumentNullException("input");
      }

      if (input.Length == 0)
      {
        throw new ArgumentException("Length must be greater then 0", "input");
      }

      if (length < 0)
      {
        throw new ArgumentException("Value must be >= 0!", "length");
      }

      var modifiedByteArray = new byte[length];

      for (int i = 0; i < length; i++)
      {
        modifiedByteArray[i] = input[i % input.Length];
      }

      return modifiedByteArray;
    }

    #endregion CreateCrypting

    #region CreateWithDHKey

    /// <summary>
    /// Encrypts the string with DH key generation.
    /// </summary>
    /// <param name="strongNumberProvider">The strong number provider.</param>
    /// <param name="plaintext">The plaintext.</param>
    /// <param name="publicReceiverDHKey">The public receiver Diffie Hellman key.</param>
    /// <param name="salt">The salt.</param>
    /// <returns>A tuple of (public sender dh key, encrpyted text as base64 string)</returns> 
    public static (string publicSenderDHKey, string encryptedText) EncryptStringToBase64DHAes(LantavoStrongRandomNumberProvider strongNumberProvider, string plaintext, string publicReceiverDHKey, byte[] salt)
    {
      if (strongNumberProvider == null)
      {
        throw new ArgumentNullException("strongNumberProvider");
      }

      if (plaintext == null)
      {
        throw new ArgumentNullException("plaintext");
      }

      if (publicReceiverDHKey == null)
      {
        throw new ArgumentNullException("publicReceiverDHKey");
      }

      if (salt == null)
      {
        throw new ArgumentNullException("salt");
      }

      if (salt.Length == 0)
      {
        throw new ArgumentException("Length must be greater then 0", "salt");
      }

      using (var dhKeyGenerator = new LantavoDiffieHellman(strongNumberProvider, 256))
      {
        var senderPublicDhKey = dhKeyGenerator.GenerateResponse(publicReceiverDHKey);

        var encryptedData = Convert.ToBase64String(LantavoCryptoHelper.EncryptStringToBytesAes(plaintext, dhKeyGenerator.GetKey(), salt));

        return (senderPublicDhKey, encryptedData);
      }
    }

    /// <summary>
    /// Encrypts the string with DH key generation.
    /// Generate for every call of the method an init vector and return it as nonce!
    /// </summary>
    /// <param name="strongNumberProvider">The strong number provider.</param>
    /// <param name="plaintext">The plaintext.</param>
    /// <param name="publicReceiverDHKey">The public receiver Diffie Hellman key.</param>
    /// <param name="salt">The salt.</param>
    /// <returns>A tuple of (public sender dh key, encrypted data as base64 encoded string, nonce)</returns>
    public static (string publicSenderDHKey, string encryptedText, byte[] nonce) EncryptStringToBase64DHAesWithNonce(LantavoStrongRandomNumberProvider strongNumberProvider, string plaintext, string publicReceiverDHKey, byte[] salt)
    {
      if (strongNumberProvider == null)
      {
        throw new ArgumentNullException("strongNumberProvider");
      }

      if (plaintext == null)
      {
        throw new ArgumentNullException("plaintext");
      }

      if (publicReceiverDHKey == null)
      {
        throw new ArgumentNullException("publicReceiverDHKey");
      }

      if (salt == null)
      {
        throw new ArgumentNullException("salt");
      }

      if (salt.Length == 0)
      {
        throw new ArgumentException("Length must be greater then 0", "salt");
      }

      using (var dhKeyGenerator = new LantavoDiffieHellman(strongNumberProvider, 256))
      {
        var senderPublicDhKey = dhKeyGenerator.GenerateResponse(publicReceiverDHKey);

        var (encrptedData, nonce) = EncryptStringToBytesAesWithNonce(plaintext, dhKeyGenerator.GetKey(), salt);

        return (senderPublicDhKey, Convert.ToBase64String(encrptedData), nonce);
      }
    }

    /// <summary>
    /// Decrypts the string with DH key generation.
    /// </summary>
    /// <param name="strongNumberProvider">The strong number provider.</param>
    /// <param name="encryptedText">The encrypted text.</param>
    /// <param name="publicSenderDHKey">The public sender Diffie Hellman key.</param>
    /// <param name="privateReceiverDHKey">The private receiver Diffie Hellman key.</param>
    /// <param name="salt">The salt.</param>
    /// <returns>
    /// the decrypted data
    /// </returns>
    public static string DecryptStringFromBase64DHAes(LantavoStrongRandomNumberProvider strongNumberProvider, string encryptedText, string publicSenderDHKey, string privateReceiverDHKey, byte[] salt)
    {
      if (strongNumberProvider == null)
      {
        throw new ArgumentNullException("strongNumberProvider");
      }

      if (encryptedText == null)
      {
        throw new ArgumentNullException("encryptedText");
      }

      if (publicSenderDHKey == null)
      {
        throw new ArgumentNullException("publicSenderDHKey");
      }

      if (privateReceiverDHKey == null)
      {
        throw new ArgumentNullException("privateReceiverDHKey");
      }

      if (salt == null)
      {
        throw new ArgumentNullException("salt");
      }

      if (salt.Length == 0)
      {
        throw new ArgumentException("Length must be greater then 0", "salt");
      }

      var decryptedText = null as string;

      using (var dhKeyGenerator = new LantavoDiffieHellman(strongNumberProvider, 256))
      {
        dhKeyGenerator.GenerateRequest(privateReceiverDHKey);
        dhKeyGenerator.HandleResponse(publicSenderDHKey);

        decryptedText = DecryptStringFromBytesAes(Convert.FromBase64String(encryptedText), dhKeyGenerator.GetKey(), salt);
      }
      return decryptedText;
    }

    /// <summary>
    /// Decrypts the string with DH key generation.
    /// </summary>
    /// <param name="strongNumberProvider">The strong number provider.</param>
    /// <param name="encryptedText">The encrypted text.</param>
    /// <param name="publicSenderDHKey">The public sender Diffie Hellman key.</param>
    /// <param name="privateReceiverDHKey">The private receiver Diffie Hellman key.</param>
    /// <param name="salt">The salt.</param>
    /// <param name="nonce">The nonce - NOTE: Null = normal DecryptStringAes behavior!</param>
    /// <returns>
    /// the decrypted data
    /// </returns>
    public static string DecryptStringFromBase64DHAesWithNonce(LantavoStrongRandomNumberProvider strongNumberProvider, string encryptedText, string publicSenderDHKey, string privateReceiverDHKey, byte[] salt, byte[] nonce)
    {
      if (strongNumberProvider == null)
      {
        throw new ArgumentNullException("strongNumberProvider");
      }

      if (encryptedText == null)
      {
        throw new ArgumentNullException("encryptedText");
      }

      if (publicSenderDHKey == null)
      {
        throw new ArgumentNullException("publicSenderDHKey");
      }

      if (privateReceiverDHKey == null)
      {
        throw new ArgumentNullException("privateReceiverDHKey");
      }

      if (salt == null)
      {
        throw new ArgumentNullException("salt");
      }

      if (salt.Length == 0)
      {
        throw new ArgumentException("Length must be greater then 0", "salt");
      }

      var decryptedText = null as string;

      using (var dhKeyGenerator = new LantavoDiffieHellman(strongNumberProvider, 256))
      {
        dhKeyGenerator.GenerateRequest(privateReceiverDHKey);
        dhKeyGenerator.HandleResponse(publicSenderDHKey);

        decryptedText = DecryptStringFromBytesAesWithNonce(Convert.FromBase64String(encryptedText), dhKeyGenerator.GetKey(), salt, nonce);
      }
      return decryptedText;
    }

    #endregion CreateWithDHKey

    #region Machine Store

    /// <summary>
    /// Protects the byte array of the string in the memory with <see cref="ProtectedData.Protect(byte[], byte[], DataProtectionScope)"/> with <see cref="F:System.Security.Cryptography.DataProtectionScope.LocalMachine"/>
    /// the byte array to protect is cleared to avoid  <see cref="string.Copy(string)"/> if the user overrides this method.
    /// SEE<see cref="ProtectedData"/> for details!
    /// charset utf8 is used
    /// </summary>
    /// <param name="data">the data to encrypt</param>
    /// <returns>encrypted byte array</returns>
    public static byte[] ProtectStringToByteArray(this string data)
    {
      if (data == null)
      {
        throw new ArgumentNullException("data");
      }

      // Data to protect.  Convert a string to a byte[] using Encoding.UTF8.GetBytes().
      var pwdBuffer = Encoding.UTF8.GetBytes(data);

      // Protect the data and if optionalEntropy not null pass it in as the third parameter.
      var encryptedBuffer = ProtectedData.Protect(pwdBuffer, null, DataProtectionScope.LocalMachine);

      // the byte array is cleared to avoid  string.Copy if the user overrides this method.
      Array.Clear(pwdBuffer, 0, pwdBuffer.Length);

      return encryptedBuffer;
    }

    /// <summary>
    /// Unprotects the byte array of the string in the memory with <see cref="ProtectedData.Unprotect(byte[], byte[], DataProtectionScope)"/> with <see cref="F:System.Security.Cryptography.DataProtectionScope.LocalMachine"/>
    /// the byte array to unprotect is cleared to avoid  <see cref="string.Copy(string)"/> if the user overrides this method.
    /// SEE<see cref="ProtectedData"/> for details!
    /// charset utf8 is used
    /// </summary>
    /// <param name="data">the data to decrypt</param>
    /// <returns>decrypted string</returns>
    public static string UnprotectStringFromByteArray(this byte[] data)
    {
      if (data == null)
      {
        throw new ArgumentNullException("data");
      }

      // Decrypt the data and store in a byte array.
      var pwdBuffer = ProtectedData.Unprotect(data, null, DataProtectionScope.LocalMachine);

      var pwd = Encoding.UTF8.GetString(pwdBuffer);

      // the byte array is cleared to avoid  string.Copy if the user overrides this method.
      Array.Clear(pwdBuffer, 0, pwdBuffer.Length);

      return pwd;
    }

    /// <summary>
    /// Protects the byte array of the string and stores it in the file with <see cref="ProtectedData.Protect(byte[], byte[], DataProtectionScope)"/> with <see cref="F:System.Security.Cryptography.DataProtectionScope.LocalMachine"/>.
    /// SEE<see cref="ProtectedData"/> for details!
    /// charset utf8 is used
    /// </summary>
    /// <param name="data">the data</param>
    /// <param name="filePath">the file path</param>
    public static void ProtectStringToFile(this string data, string filePath)
    {
      if (data == null)
      {
        throw new ArgumentNullException("data");
      }

      if (filePath == null)
      {
        throw new ArgumentNullException("filePath");
      }

      if (string.IsNullOrWhiteSpace(filePath))
      {
        throw new ArgumentException("Parameter is empty or contains only white space", "filePath");
      }

      // Data to protect.  Convert a string to a byte[] using Encoding.UTF8.GetBytes().
      var pwdBuffer = Encoding.UTF8.GetBytes(data);

      // Protect the data and if optionalEntropy not null pass it in as the third parameter.
      var encryptedBuffer = ProtectedData.Protect(pwdBuffer, null, DataProtectionScope.LocalMachine);

      // FileBuffer contains the encrypted data.
      File.WriteAllBytes(filePath, encryptedBuffer);
    }

    /// <summary>
    /// Unprotects the byte array of the string from a file with <see cref="ProtectedData.Unprotect(byte[], byte[], DataProtectionScope)"/> with <see cref="F:System.Security.Cryptography.DataProtectionScope.LocalMachine"/>.
    /// SEE<see cref="ProtectedData"/> for details!
    /// charset utf8 is used
    /// </summary>
    /// <param name="filePath">the file path</param>
    /// <returns>the unencrypted string from the file</returns>
    public static string UnprotectStringFromFile(string filePath)
    {
      if (filePath == null)
      {
        throw new ArgumentNullException("filePath");
      }

      if (string.IsNullOrWhiteSpace(filePath))
      {
        throw new ArgumentException("Parameter is empty or contains only white space", "filePath");
      }
      // Decrypt the data and store in a byte array.
      var pwdBuffer = ProtectedData.Unprotect(File.ReadAllBytes(filePath), null, DataProtectionScope.LocalMachine);

      return Encoding.UTF8.GetString(pwdBuffer);
    }

    #endregion Machine Store

    #region Password

    /// <summary>
    /// The RGB salt (placeholder value)
    /// </summary>
    private static readonly byte[] RGB_SALT = new byte[] { 0x00, 0x11, 0x22, 0x33, 0x44, 0x55, 0x66, 0x77, 0x88, 0x99, 0xAA, 0xBB, 0xCC, 0xDD, 0xEE, 0xFF };

    /// <summary>
    /// Encrypts the string.
    /// </summary>
    /// <param name="clearText">The clear text.</param>
    /// <param name="password">The password.</param>
    /// <returns>the encrypted data as base64 string</returns>
    public static string EncryptString(this string clearText, string password)
    {
      if (clearText == null)
      {
        throw new ArgumentNullException("clearText");
      }

      if (password == null)
      {
        throw new ArgumentNullException("password");
      }

      if (string.IsNullOrEmpty(password))
      {
        LantavoTracer.TraceInfo("Password is empty!");
      }

      byte[] encrypted;

      var clearBytes = Encoding.UTF8.GetBytes(clearText);

      using (var pdb = new PasswordDeriveBytes(password, RGB_SALT))
      {
        encrypted = EncryptData(clearBytes, pdb.GetBytes(32));
      }
      return Convert.ToBase64String(encrypted);
    }

    /// <summary>
    /// Decrypts the string.
    /// </summary>
    /// <param name="cipherText">The cipher text.</param>
    /// <param name="password">The password.</param>
    /// <returns>the decrypted string</returns>
    public static string DecryptString(this string cipherText, string password)
    {
      if (cipherText == null)
      {
        throw new ArgumentNullException("cipherText");
      }

      if (string.IsNullOrEmpty(cipherText))
      {
        throw new ArgumentException("String is null or empty", "cipherText");
      }

      if (password == null)
      {
        throw new ArgumentNullException("password");
      }

      if (string.IsNullOrEmpty(password))
      {
        LantavoTracer.TraceInfo("Password is empty!");
      }

      byte[] decrypted;

      var cipherBytes = Convert.FromBase64String(cipherText);

      using (var pdb = new PasswordDeriveBytes(password, RGB_SALT))
      {
        decrypted = DecryptData(cipherBytes, pdb.GetBytes(32));
      }

      return Encoding.UTF8.GetString(decrypted);
    }

    /// <summary>
    /// Creates the token.
    /// </summary>
    /// <param name="password">The password.</param>
    /// <returns>created token</returns>
    public static string CreateToken(string password)
    {
      if (password == null)
      {
        throw new ArgumentNullException("password");
      }

      if (string.IsNullOrEmpty(password))
      {
        LantavoTracer.TraceInfo("Password is empty!");
      }

      byte[] encrypted;

      using (var pdb = new PasswordDeriveBytes(password, RGB_SALT))
      {
        var hostname = pdb.GetBytes(32); // 32 = 256 Bit Key

        var key = pdb.GetBytes(32);

        encrypted = EncryptData(hostname, key);
      }
      return Convert.ToBase64String(encrypted);
    }

    /// <summary>
    /// Checks the token.
    /// </summary>
    /// <param name="password">The password.</param>
    /// <param name="token">The token.</param>
    /// <returns>password and token match or not</returns>
    /// <exception cref="System.ArgumentNullException">password</exception>
    public static bool CheckToken(string password, string token)
    {
      if (password == null)
      {
        throw new ArgumentNullException("password");
      }

      if (string.IsNullOrEmpty(password))
      {
        LantavoTracer.TraceInfo("Password is empty!");
      }

      if (token == null)
      {
        throw new ArgumentNullException("token");
      }

      if (string.IsNullOrEmpty(token))
      {
        throw new ArgumentException("String is null or empty", "token");
      }

      bool fRes = false;

      byte[] decrypted;

      byte[] encrypted = Convert.FromBase64String(token);

      using (var pdb = new PasswordDeriveBytes(password, RGB_SALT))
      {
        var localBuffer = pdb.GetBytes(32); // 32 = 256 Bit Key
        var key = pdb.GetBytes(32);
        try
        {
          decrypted = DecryptData(encrypted, key);
          fRes = localBuffer.SequenceEqualCrypto(decrypted);
        }
        catch (CryptographicException)
        {
          fRes = false;
        }
        catch (ArgumentException)
        {
          fRes = false;
        }
        catch (InvalidOperationException)
        {
          fRes = false;
        }
      }

      return fRes;
    }

    #endregion Password

    #region EncryptProtocol

    /// <summary>
    /// Creates the secret
    /// </summary>
    /// <param name="salt">The salt.</param>
    /// <param name="password">The password.</param>
    /// <returns>the hash of the salt and the password</returns>
    public static byte[] CreateSecret(byte[] salt, string password)
    {
      if (salt == null)
      {
        throw new ArgumentNullException("salt");
      }

      if (password == null)
      {
        throw new ArgumentNullException("password");
      }

      var buffer = LantavoNewToolsPortable.ConcatByteArray(salt, Encoding.Unicode.GetBytes(password));

      return LantavoCommonExtensions.CalculateHash(buffer);
    }

    /// <summary>
    /// Creates the token.
    /// </summary>
    /// <param name="sessionSalt">The session salt.</param>
    /// <param name="secret">The secret.</param>
    /// <returns>the new token</returns>
    public static byte[] CreateToken(byte[] sessionSalt, byte[] secret)
    {
      if (sessionSalt == null)
      {
        throw new ArgumentNullException("sessionSalt");
      }

      if (secret == null)
      {
        throw new ArgumentNullException("secret");
      }

      var buffer = LantavoNewToolsPortable.ConcatByteArray(sessionSalt, secret);

      var retVal = LantavoCommonExtensions.CalculateHash(buffer);

      return retVal;
    }

    /// <summary>
    /// Checks the secret.
    /// </summary>
    /// <param name="secret">The secret.</param>
    /// <param name="salt">The salt.</param>
    /// <param name="password">The password.</param>
    /// <returns>is matching</returns>
    /// <exception cref="System.ArgumentNullException">
    /// secret
    /// or
    /// salt
    /// or
    /// password
    /// </exception>
    public static bool CheckSecret(this byte[] secret, byte[] salt, string password)
    {
      if (secret == null)
      {
        throw new ArgumentNullException("secret");
      }

      if (salt == null)
      {
        throw new ArgumentNullException("salt");
      }

      if (password == null)
      {
        throw new ArgumentNullException("password");
      }

      return secret.SequenceEqualCrypto(CreateSecret(salt, password));
    }

    /// <summary>
    /// Checks the token.<para/>
    /// <remarks>It is used for the normal token and the secondary token with the session salt and session salt 2</remarks>
    /// </summary>
    /// <param name="token">The token.</param>
    /// <param name="sessionSalt">The session salt.</param>
    /// <param name="sessionSalt2">The session salt2.</param>
    /// <param name="salt">The salt.</param>
    /// <param name="password">The password.</param>
    /// <returns>is matching</returns>
    public static bool CheckToken(this byte[] token, byte[] sessionSalt, byte[] sessionSalt2, byte[] salt, string password)
    {
      if (salt == null)
      {
        LantavoTracer.TraceInfo("salt is null");
      }

      if (password == null)
      {
        LantavoTracer.TraceInfo("password is null");
      }

      return (salt != null && password != null) && CheckToken(token, sessionSalt, sessionSalt2, CreateSecret(salt, password));
    }

    /// <summary>
    /// Checks the token.<para/>
    /// <remarks>It is used for the normal token and the secondary token with the session salt and session salt 2</remarks>
    /// </summary>
    /// <param name="token">The token.</param>
    /// <param name="sessionSalt">The session salt.</param>
    /// <param name="sessionSalt2">The session salt2.</param>
    /// <param name="secret">The secret.</param>
    /// <returns>is matching</returns>
    public static bool CheckToken(this byte[] token, byte[] sessionSalt, byte[] sessionSalt2, byte[] secret)
    {
      var retVal = false;

      if (token == null)
      {
        LantavoTracer.TraceInfo("token is null");
      }

      if (sessionSalt == null)
      {
        LantavoTracer.TraceInfo("sessionSalt is null");
      }

      if (secret == null)
      {
        LantavoTracer.TraceInfo("secret is null");
      }

      if (token != null && secret != null)
      {
        if (sessionSalt != null)
        {
          var buffer = CreateToken(sessionSalt, secret);

          retVal = buffer.SequenceEqualCrypto(token);
        }

        if (retVal == false && sessionSalt2 != null)
        {
          var buffer = CreateToken(sessionSalt2, secret);

          retVal = buffer.SequenceEqualCrypto(token);
        }
      }

      return retVal;
    }

    /// <summary>
    /// Checks by custom algorithm if
    /// the first value and seconds values are equal.<para/>
    /// <remarks>is used for token and secret equality</remarks>
    /// </summary>
    /// <param name="first">The first value.</param>
    /// <param name="second">The second value.</param>
    /// <returns>both are equal or not</returns>
    /// <exception cref="System.ArgumentNullException">
    /// first
    /// or
    /// second
    /// </exception>
    public static bool SequenceEqualCrypto(this byte[] first, byte[] second)
    {
      if (first == null)
      {
        throw new ArgumentNullException("first");
      }

      if (second == null)
      {
        throw new ArgumentNullException("second");
      }

      var fRet = first.Length == second.Length;

      if (fRet == true)
      {
        var i = 0;

        for (int j = 0; j < first.Length; j++)
        {
          if (first[j] == second[j])
          {
            i++;
          }
          else
          {
            i--;
          }
        }

        fRet = first.Length == i;
      }

      return fRet;
    }

    #endregion EncryptProtocol

    #region Private methods

    /// <summary>
    /// Version 1 is hard coded but allows to differentiate between future versions of AES
    /// </summary>
    private const byte VERSION = 1;

    /// <summary>
    /// Encrypts the byte array with AES and the given key (the used init vetor is a random number to uses like salt and packed to cliphertext)
    /// </summary>
    /// <param name="clearData">Original data</param>
    /// <param name="key">The key used for encryption</param>
    /// <returns>The clear data, encrypted using the AES algorithm.</returns>
    /// <exception cref="System.ArgumentNullException">
    /// clearData
    /// or
    /// key
    /// </exception>
    private static byte[] EncryptData(this byte[] clearData, byte[] key)
    {
      if (clearData == null)
      {
        throw new ArgumentNullException("clearData");
      }

      if (key == null)
      {
        throw new ArgumentNullException("key");
      }

      byte[] encryptedData;

      using (var rGenerator = Rijndael.Create())
      {
        rGenerator.Key = key;
        rGenerator.GenerateIV();

        MemoryStream msEncrypt = null;

        try
        {
          msEncrypt = new MemoryStream();

          msEncrypt.WriteByte(VERSION);
          msEncrypt.Write(rGenerator.IV, 0, rGenerator.IV.Length);

          using (var csEncrypt = new CryptoStream(msEncrypt, rGenerator.CreateEncryptor(), CryptoStreamMode.Write))
          {
            // Encrypt
            csEncrypt.Write(clearData, 0, clearData.Length);
            csEncrypt.FlushFinalBlock();

            encryptedData = msEncrypt.ToArray();
          }
        }
        finally
        {
          // in case of error dispose msEncryt to prevent memory leaks
          if (msEncrypt != null)
          {
            msEncrypt.Dispose();
          }
        }
      }
      return encryptedData;
    }

    /// <summary>
    /// Decrypts the cipher text with AES using the given key, the init vector is saved in the header of the cipher text
    /// </summary>
    /// <param name="cipherData">cipher text</param>
    /// <param name="key">The key for decryption</param>
    /// <returns>Decrypted data</returns>
    /// <exception cref="System.ArgumentNullException">
    /// cipherData
    /// or
    /// key
    /// </exception>
    /// <exception cref="System.InvalidOperationException">Wrong version</exception>
    private static byte[] DecryptData(this byte[] cipherData, byte[] key)
    {
      if (cipherData == null)
      {
        throw new ArgumentNullException("cipherData");
      }

      if (key == null)
      {
        throw new ArgumentNullException("key");
      }

      byte[] clearData;

      using (var rGenerator = Rijndael.Create())
      {
        rGenerator.Key = key;

        MemoryStream msDecrypt = null;

        try
        {
          msDecrypt = new MemoryStream();

          msDecrypt.Write(cipherData, 0, rGenerator.IV.Length + 1);

          msDecrypt.Seek(0, SeekOrigin.Begin);

          if (msDecrypt.ReadByte() != VERSION)
          {
            throw new InvalidOperationException("Wrong version");
          }

          byte[] ivt = new byte[rGenerator.IV.Length];

          msDecrypt.Read(ivt, 0, rGenerator.IV.Length);

          rGenerator.IV = ivt;

          msDecrypt.SetLength(0);

          using (var csDecrypt = new CryptoStream(msDecrypt, rGenerator.CreateDecryptor(), CryptoStreamMode.Write))
          {
            // Decrypt
            csDecrypt.Write(cipherData, rGenerator.IV.Length + 1, cipherData.Length - (rGenerator.IV.Length + 1));
            csDecrypt.FlushFinalBlock();

            clearData = msDecrypt.ToArray();
          }
        }
        finally
        {
          // in case of error dispose msEncryt to prevent memory leaks
          if (msDecrypt != null)
          {
            msDecrypt.Dispose();
          }
        }
      }
      return clearData;
    }

    #endregion Private methods
  }
}
