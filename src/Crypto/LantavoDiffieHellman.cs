namespace De.Lantavo.Common.Crypto
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Security.Cryptography;
    using System.Text;

    public sealed class LantavoDiffieHellman : IDisposable
    {
        private const int RADIX = 36;
        private const int CONFIDENCE = 30;
        private const int G_VALUE = 5;
        private static readonly BigInteger VERSION = new BigInteger(1L);
        private const int VERSION_INDEX = 0;
        private const int G_INDEX = 1;
        private const int PRIME_INDEX = 2;
        private const int MINE_OR_GIVEN_INDEX = 3;
        private const int NUMBER_OF_FIELDS = 4;
        private const int MINIMUM_BITS = 0x40;
        private const int MAXIMUM_BITS = 0x200;
        private const int DEFAULT_BITS = 0x100;
        private readonly LantavoStrongRandomNumberProvider _strongRandomNumberProvider;
        private readonly bool _strongRandomNumberProviderOwner;
        private readonly int _bits = 0x100;
        private BigInteger _prime;
        private BigInteger _g;
        private BigInteger _mine;
        private byte[] _key;
        private string _publicRepresentation;
        private bool _disposed;

        public object Lock { get; } = new object();

        public byte[] GetKey()
        {
            lock (Lock)
            {
                return ((_key == null) || (_key.Length == 0)) ? null : ((byte[]) _key.Clone());
            }
        }

        public string PrivateRepresentation
        {
            get
            {
                lock (Lock)
                {
                    return GenerateRepresentation(_g, _prime, _mine);
                }
            }
        }

        public LantavoDiffieHellman() : this(null, 0x100)
        {
        }

        public LantavoDiffieHellman(int bits) : this(null, bits)
        {
        }

        public LantavoDiffieHellman(LantavoStrongRandomNumberProvider strongRandomNumberProvider) : this(strongRandomNumberProvider, 0x100)
        {
        }

        public LantavoDiffieHellman(LantavoStrongRandomNumberProvider strongRandomNumberProvider, int bits)
        {
            if (bits == 0)
            {
                bits = 0x100;
            }
            if (bits < 0x40)
            {
                throw new ArgumentException(string.Format("Value must be larger or equal then {0}!", 0x40), "bits");
            }
            if (bits > 0x200)
            {
                throw new ArgumentException(string.Format("Value must be smaller or equal then {0}!", 0x200), "bits");
            }
            this._bits = bits;
            if (strongRandomNumberProvider != null)
            {
                this._strongRandomNumberProviderOwner = false;
                this._strongRandomNumberProvider = strongRandomNumberProvider;
            }
            else
            {
                this._strongRandomNumberProviderOwner = true;
                this._strongRandomNumberProvider = new LantavoStrongRandomNumberProvider();
            }
        }

        public string GenerateRequest(string initial)
        {
            string str;
            if (initial == null)
            {
                throw new ArgumentNullException("initial");
            }
            string[] strArray = initial.Split(new char[] { '|' });
            if (strArray.Length != 4)
            {
                throw new ArgumentException(string.Format("String must consist of {0} parts", 4), "initial");
            }
            BigInteger integer = new BigInteger(strArray[0], 0x24);
            if (integer != VERSION)
            {
                throw new InvalidOperationException(string.Format("Unexpected version! {0} but expected {1}", integer, VERSION));
            }
            BigInteger integer2 = new BigInteger(strArray[1], 0x24);
            BigInteger integer3 = new BigInteger(strArray[2], 0x24);
            BigInteger integer4 = new BigInteger(strArray[3], 0x24);
            lock (Lock)
            {
                str = this.GenerateRequest(integer2, integer3, integer4);
            }
            return str;
        }

        public string GenerateRequest()
        {
            lock (Lock)
            {
                return this.GenerateRequest(5, BigInteger.GenPseudoPrime(this._bits, 30, this._strongRandomNumberProvider), BigInteger.GenPseudoPrime(this._bits, 30, this._strongRandomNumberProvider));
            }
        }

        public string GenerateResponse(string request)
        {
            string str;
            if (request == null)
            {
                throw new ArgumentNullException("request");
            }
            string[] strArray = request.Split(new char[] { '|' });
            if (strArray.Length != 4)
            {
                throw new ArgumentException(string.Format("String must consist of {0} parts", 4), "request");
            }
            BigInteger integer = new BigInteger(strArray[0], 0x24);
            if (integer != VERSION)
            {
                throw new InvalidOperationException(string.Format("Unexpected version! {0} but expected {1}", integer, VERSION));
            }
            lock (Lock)
            {
                BigInteger integer2 = new BigInteger(strArray[1], 0x24);
                BigInteger integer3 = new BigInteger(strArray[2], 0x24);
                BigInteger bigint = BigInteger.GenPseudoPrime(this._bits, 30, this._strongRandomNumberProvider);
                BigInteger integer5 = new BigInteger(strArray[3], 0x24);
                if ((integer3.GetBytes().Length * 8 < MINIMUM_BITS) || (integer2 <= 1) || (integer2 >= integer3 - 1) || (integer5 <= 1) || (integer5 >= integer3 - 1))
                {
                    throw new ArgumentException("Unexpected value!", "request");
                }
                BigInteger integer6 = integer5.ModPow(bigint, integer3);
                this._key = integer6.GetBytes();
                BigInteger integer7 = integer2.ModPow(bigint, integer3);
                this._publicRepresentation = integer7.ToString(0x24);
                integer5.Reset();
                integer6.Reset();
                integer2.Reset();
                bigint.Reset();
                integer3.Reset();
                integer7.Reset();
                str = this._publicRepresentation;
            }
            return str;
        }

        public void HandleResponse(string response)
        {
            if (response == null)
            {
                throw new ArgumentNullException("response");
            }
            if (string.IsNullOrWhiteSpace(response))
            {
                throw new ArgumentException("Unexpected value!", "response");
            }
            lock (Lock)
            {
                BigInteger integer = new BigInteger(response, 0x24);
                BigInteger integer2 = integer.ModPow(this._mine, this._prime);
                this._key = integer2.GetBytes();
                integer.Reset();
                integer2.Reset();
                this.Reset();
            }
        }

        public void Reset()
        {
            lock (Lock)
            {
                this._prime?.Reset();
                this._mine?.Reset();
                this._g?.Reset();
                this._prime = null;
                this._mine = null;
                this._g = null;
                this._publicRepresentation = null;
            }
        }

        public override string ToString()
        {
            return this._publicRepresentation;
        }

        private string GenerateRequest(BigInteger g, BigInteger prime, BigInteger mine)
        {
            this._g = g;
            this._prime = prime;
            this._mine = mine;
            BigInteger partKey = this._g.ModPow(this._mine, this._prime);
            this._publicRepresentation = GenerateRepresentation(this._g, this._prime, partKey);
            partKey.Reset();
            return this._publicRepresentation;
        }

        private static string GenerateRepresentation(BigInteger g, BigInteger prime, BigInteger partKey)
        {
            if ((g != null) && ((prime != null) && (partKey != null)))
            {
                StringBuilder builder = new StringBuilder();
                for (int i = 0; i < 4; i++)
                {
                    switch (i)
                    {
                        case 0:
                            builder.Append(VERSION.ToString(0x24));
                            break;

                        case 1:
                            builder.Append(g.ToString(0x24));
                            break;

                        case 2:
                            builder.Append(prime.ToString(0x24));
                            break;

                        case 3:
                            builder.Append(partKey.ToString(0x24));
                            break;
                    }
                    if (i < 3)
                    {
                        builder.Append("|");
                    }
                }
                return builder.ToString();
            }
            return null;
        }

        private void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                if (disposing && (this._strongRandomNumberProvider != null))
                {
                    if (this._strongRandomNumberProviderOwner)
                    {
                        this._strongRandomNumberProvider.Dispose();
                    }
                }
                this.Reset();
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
