using System;
using System.Security.Cryptography;

namespace De.Lantavo.Common
{
    public static class LantavoCommonExtensions
    {
        /// <summary>
        /// Calculates the SHA-256 hash of the given bytes.
        /// </summary>
        /// <param name="data">The bytes to hash.</param>
        /// <returns>The 32 bytes of the hash.</returns>
        public static byte[] CalculateHash(this byte[] data)
        {
            if (data == null)
            {
                throw new ArgumentNullException(nameof(data));
            }
            using (var sha256 = SHA256.Create())
            {
                return sha256.ComputeHash(data);
            }
        }
    }
}
