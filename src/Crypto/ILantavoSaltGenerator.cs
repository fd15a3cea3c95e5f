using System.Security.Cryptography;

namespace De.Lantavo.Common.Crypto
{
    public interface ILantavoSaltGenerator
    {
        RNGCryptoServiceProvider CryptoProvider { get; }

        /// <summary>
        /// Generates an array of <see cref="byte"/> as salt.
        /// </summary>
        /// <returns>binary data</returns>
        byte[] GetSalt();
    }
}
