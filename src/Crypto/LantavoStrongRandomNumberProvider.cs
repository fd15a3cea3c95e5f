/*
 * Wraps an RNGCryptoServiceProvider to produce salts of 64 non-zero bytes, raw random bytes, and
 * random integers and floating-point values. The integer methods fill a small buffer and
 * reinterpret it with BitConverter, and the floating-point methods divide a random unsigned value
 * by its type's maximum. The wrapper disposes the RNG only when it created that RNG itself.
 */
namespace De.Lantavo.Common.Crypto
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Security.Cryptography;

    public sealed class LantavoStrongRandomNumberProvider : ILantavoSaltGenerator, IDisposable
    {
        private const int SALT_BYTE_SIZE = 0x40;
        private bool _disposed;

        /// <summary>
        /// Either the provider passed in, or one created here when null was passed.
        /// </summary>
        public RNGCryptoServiceProvider CryptoProvider { get; }

        /// <summary>
        /// Dispose disposes CryptoProvider only when this is true.
        /// </summary>
        public bool IsOwnerOfCryptoProvider { get; }

        public LantavoStrongRandomNumberProvider() : this(null)
        {
        }

        public LantavoStrongRandomNumberProvider(RNGCryptoServiceProvider cryptoServiceProvider)
        {
            if (cryptoServiceProvider != null)
            {
                this.IsOwnerOfCryptoProvider = false;
                this.CryptoProvider = cryptoServiceProvider;
            }
            else
            {
                this.IsOwnerOfCryptoProvider = true;
                this.CryptoProvider = new RNGCryptoServiceProvider();
            }
        }

        public byte[] GetSalt()
        {
            byte[] buffer = new byte[SALT_BYTE_SIZE];
            // GetNonZeroBytes ensures no byte of the salt is zero; each call returns a new array.
            this.GetNonZeroBytes(buffer);
            return buffer;
        }

        public void GetBytes(byte[] data)
        {
            this.CryptoProvider.GetBytes(data);
        }

        public void GetNonZeroBytes(byte[] data)
        {
            this.CryptoProvider.GetNonZeroBytes(data);
        }

        public ushort NextUInt16()
        {
            byte[] data = new byte[2];
            this.CryptoProvider.GetBytes(data);
            // BitConverter reads the bytes in the machine's byte order; every 16-bit value is
            // possible.
            return BitConverter.ToUInt16(data, 0);
        }

        public short NextInt16()
        {
            byte[] data = new byte[2];
            this.CryptoProvider.GetBytes(data);
            return BitConverter.ToInt16(data, 0);
        }

        public uint NextUInt32()
        {
            byte[] data = new byte[4];
            this.CryptoProvider.GetBytes(data);
            return BitConverter.ToUInt32(data, 0);
        }

        public int NextInt32()
        {
            byte[] data = new byte[4];
            this.CryptoProvider.GetBytes(data);
            return BitConverter.ToInt32(data, 0);
        }

        public ulong NextUInt64()
        {
            byte[] data = new byte[8];
            this.CryptoProvider.GetBytes(data);
            return BitConverter.ToUInt64(data, 0);
        }

        public long NextInt64()
        {
            byte[] data = new byte[8];
            this.CryptoProvider.GetBytes(data);
            return BitConverter.ToInt64(data, 0);
        }

        public float NextSingle()
        {
            float num = this.NextUInt32();
            // uint.MaxValue converts to 4294967296f, and values near the top round up to it, so
            // both 0 and 1 can be returned.
            return (num / uint.MaxValue);
        }

        public double NextDouble()
        {
            double num = this.NextUInt64();
            // As with NextSingle, the result lies in 0 to 1 inclusive, since large ulong values
            // round up to 2^64 as a double.
            return (num / ulong.MaxValue);
        }

        private void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                // A provider that was passed in is left open for its owner.
                if (disposing && (this.CryptoProvider != null))
                {
                    if (this.IsOwnerOfCryptoProvider)
                    {
                        this.CryptoProvider.Dispose();
                    }
                }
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
