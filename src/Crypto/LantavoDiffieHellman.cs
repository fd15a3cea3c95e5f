/*
 * Implements a text-based Diffie-Hellman exchange in which every number travels as a base-36
 * string. A requester calls GenerateRequest and sends the result, "version|g|prime|public value",
 * to a peer. The peer passes it to GenerateResponse, which draws its own exponent, stores the
 * shared key and returns its bare public value. The requester then finishes with HandleResponse,
 * which derives the same key and drops the exponent state through Reset. PrivateRepresentation
 * writes the same four-field layout with the private exponent in the last field, and
 * GenerateRequest(string) reads that form back to restore a key pair. Methods that read or change
 * the state lock on Lock.
 */
namespace De.Lantavo.Common.Crypto
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Security.Cryptography;
    using System.Text;

    public sealed class LantavoDiffieHellman : IDisposable
    {
        /// <summary>
        /// Base used for every number, both when parsing incoming strings and when formatting
        /// outgoing ones.
        /// </summary>
        private const int RADIX = 36;
        /// <summary>
        /// Passed to GenPseudoPrime, together with the bit count, whenever a prime or a secret
        /// exponent is drawn.
        /// </summary>
        private const int CONFIDENCE = 30;
        /// <summary>
        /// Fixed generator used for fresh requests; restored and incoming requests carry their own
        /// g instead.
        /// </summary>
        private const int G_VALUE = 5;
        /// <summary>
        /// Written as the first field of every representation; parsing throws
        /// InvalidOperationException for any other value.
        /// </summary>
        private static readonly BigInteger VERSION = new BigInteger(1L);
        /// <summary>
        /// Field positions in the pipe-separated string; a string must split into exactly
        /// NUMBER_OF_FIELDS parts.
        /// </summary>
        private const int VERSION_INDEX = 0;
        private const int G_INDEX = 1;
        private const int PRIME_INDEX = 2;
        private const int MINE_OR_GIVEN_INDEX = 3;
        private const int NUMBER_OF_FIELDS = 4;
        /// <summary>
        /// Accepted bit range is 64 to 512, with 256 as the default; the constructor also maps 0 to
        /// the default.
        /// </summary>
        private const int MINIMUM_BITS = 0x40;
        private const int MAXIMUM_BITS = 0x200;
        private const int DEFAULT_BITS = 0x100;
        private readonly LantavoStrongRandomNumberProvider _strongRandomNumberProvider;
        /// <summary>
        /// True only when the constructor created the provider itself, so Dispose leaves a provider
        /// that was passed in open.
        /// </summary>
        private readonly bool _strongRandomNumberProviderOwner;
        private readonly int _bits = DEFAULT_BITS;
        private BigInteger _prime;
        private BigInteger _g;
        /// <summary>
        /// Private exponent set by GenerateRequest and used by HandleResponse; Reset nulls it
        /// together with _prime and _g.
        /// </summary>
        private BigInteger _mine;
        /// <summary>
        /// Shared secret bytes, set by GenerateResponse or HandleResponse; Reset does not touch it,
        /// so GetKey still returns it after the exchange finishes.
        /// </summary>
        private byte[] _key;
        /// <summary>
        /// Last string returned by a GenerateRequest or GenerateResponse call; ToString returns it.
        /// </summary>
        private string _publicRepresentation;
        private bool _disposed;

        /// <summary>
        /// Callers can lock on this object to group several calls with the instance's own locked
        /// sections.
        /// </summary>
        public object Lock { get; } = new object();

        public byte[] GetKey()
        {
            lock (Lock)
            {
                // Returns null while no key exists; otherwise it returns a copy, so a caller
                // cannot change the stored bytes.
                return ((_key == null) || (_key.Length == 0)) ? null : ((byte[]) _key.Clone());
            }
        }

        public string PrivateRepresentation
        {
            get
            {
                lock (Lock)
                {
                    // Returns null before any request and after Reset, because
                    // GenerateRepresentation yields null when any argument is null.
                    return GenerateRepresentation(_g, _prime, _mine);
                }
            }
        }

        /// <summary>
        /// These overloads pass null for the provider, so the instance creates one and owns it.
        /// </summary>
        public LantavoDiffieHellman() : this(null, DEFAULT_BITS)
        {
        }

        public LantavoDiffieHellman(int bits) : this(null, bits)
        {
        }

        public LantavoDiffieHellman(LantavoStrongRandomNumberProvider strongRandomNumberProvider) : this(strongRandomNumberProvider, DEFAULT_BITS)
        {
        }

        public LantavoDiffieHellman(LantavoStrongRandomNumberProvider strongRandomNumberProvider, int bits)
        {
            // Example: 0 becomes 256 and passes; 32 is rejected by the lower check, and 1024 by
            // the upper one.
            if (bits == 0)
            {
                bits = DEFAULT_BITS;
            }
            if (bits < MINIMUM_BITS)
            {
                throw new ArgumentException(string.Format("Value must be larger or equal then {0}!", MINIMUM_BITS), "bits");
            }
            if (bits > MAXIMUM_BITS)
            {
                throw new ArgumentException(string.Format("Value must be smaller or equal then {0}!", MAXIMUM_BITS), "bits");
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

        /// <summary>
        /// Restores a key pair from a PrivateRepresentation string by taking the fourth field as
        /// this instance's own exponent.
        /// </summary>
        public string GenerateRequest(string initial)
        {
            string request;
            if (initial == null)
            {
                throw new ArgumentNullException("initial");
            }
            // Example: "1|5|n|8" gives four parts; a missing or extra '|' changes the count and
            // throws.
            string[] parts = initial.Split(new char[] { '|' });
            if (parts.Length != NUMBER_OF_FIELDS)
            {
                throw new ArgumentException(string.Format("String must consist of {0} parts", NUMBER_OF_FIELDS), "initial");
            }
            BigInteger version = new BigInteger(parts[VERSION_INDEX], RADIX);
            if (version != VERSION)
            {
                throw new InvalidOperationException(string.Format("Unexpected version! {0} but expected {1}", version, VERSION));
            }
            BigInteger g = new BigInteger(parts[G_INDEX], RADIX);
            BigInteger prime = new BigInteger(parts[PRIME_INDEX], RADIX);
            // These values are parsed before the lock is taken; only storing them and computing
            // the public value run under it.
            BigInteger mine = new BigInteger(parts[MINE_OR_GIVEN_INDEX], RADIX);
            lock (Lock)
            {
                request = this.GenerateRequest(g, prime, mine);
            }
            return request;
        }

        public string GenerateRequest()
        {
            lock (Lock)
            {
                // The prime and the secret exponent are both drawn as pseudo-primes of _bits bits,
                // in that argument order.
                return this.GenerateRequest(G_VALUE, BigInteger.GenPseudoPrime(this._bits, CONFIDENCE, this._strongRandomNumberProvider), BigInteger.GenPseudoPrime(this._bits, CONFIDENCE, this._strongRandomNumberProvider));
            }
        }

        /// <summary>
        /// Answers a request: it checks the values, picks a fresh exponent, keeps the shared key
        /// and returns only its own public value.
        /// </summary>
        public string GenerateResponse(string request)
        {
            string response;
            if (request == null)
            {
                throw new ArgumentNullException("request");
            }
            string[] parts = request.Split(new char[] { '|' });
            if (parts.Length != NUMBER_OF_FIELDS)
            {
                throw new ArgumentException(string.Format("String must consist of {0} parts", NUMBER_OF_FIELDS), "request");
            }
            BigInteger version = new BigInteger(parts[VERSION_INDEX], RADIX);
            if (version != VERSION)
            {
                throw new InvalidOperationException(string.Format("Unexpected version! {0} but expected {1}", version, VERSION));
            }
            lock (Lock)
            {
                BigInteger g = new BigInteger(parts[G_INDEX], RADIX);
                BigInteger prime = new BigInteger(parts[PRIME_INDEX], RADIX);
                BigInteger mine = BigInteger.GenPseudoPrime(this._bits, CONFIDENCE, this._strongRandomNumberProvider);
                BigInteger given = new BigInteger(parts[MINE_OR_GIVEN_INDEX], RADIX);
                // Rejects a prime shorter than 64 bits (its byte length times eight), and any g or
                // requester value outside 2..prime-2. Example: with prime 23, both must lie
                // between 2 and 21.
                if ((prime.GetBytes().Length * 8 < MINIMUM_BITS) || (g <= 1) || (g >= prime - 1) || (given <= 1) || (given >= prime - 1))
                {
                    throw new ArgumentException("Unexpected value!", "request");
                }
                // given is g^a mod prime from the requester, so this gives g^(a·mine) mod prime,
                // the same value HandleResponse computes on the other side.
                BigInteger key = given.ModPow(mine, prime);
                this._key = key.GetBytes();
                BigInteger partKey = g.ModPow(mine, prime);
                this._publicRepresentation = partKey.ToString(RADIX);
                // Each temporary is reset only after GetBytes and ToString have read from it.
                given.Reset();
                key.Reset();
                g.Reset();
                mine.Reset();
                prime.Reset();
                partKey.Reset();
                // The response is the bare public value with no version, g or prime;
                // HandleResponse parses exactly that.
                response = this._publicRepresentation;
            }
            return response;
        }

        /// <summary>
        /// Completes an exchange that this instance started with GenerateRequest, because it needs
        /// _mine and _prime.
        /// </summary>
        public void HandleResponse(string response)
        {
            if (response == null)
            {
                throw new ArgumentNullException("response");
            }
            // Null is checked first so that it raises the more specific ArgumentNullException.
            if (string.IsNullOrWhiteSpace(response))
            {
                throw new ArgumentException("Unexpected value!", "response");
            }
            lock (Lock)
            {
                BigInteger given = new BigInteger(response, RADIX);
                BigInteger key = given.ModPow(this._mine, this._prime);
                this._key = key.GetBytes();
                given.Reset();
                key.Reset();
                // Drops the exponent, prime, g and public string but keeps _key, so
                // PrivateRepresentation returns null afterwards and another exchange needs a new
                // request.
                this.Reset();
            }
        }

        public void Reset()
        {
            lock (Lock)
            {
                // Null-conditional because Reset can run before any request, or a second time
                // through Dispose.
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
            // Reads without taking the lock.
            return this._publicRepresentation;
        }

        /// <summary>
        /// Stores the parameters as this instance's state and publishes g^mine mod prime. Example:
        /// g=5, prime=23, mine=6 gives 15625 mod 23 = 8, and the string holds 1, 5, 23 and 8, each
        /// in base 36.
        /// </summary>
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
            // Any null value yields null, which is what PrivateRepresentation returns after Reset.
            if ((g != null) && ((prime != null) && (partKey != null)))
            {
                StringBuilder builder = new StringBuilder();
                // Writes the fields in index order with '|' between them and none after the last
                // field.
                for (int i = 0; i < NUMBER_OF_FIELDS; i++)
                {
                    switch (i)
                    {
                        case VERSION_INDEX:
                            builder.Append(VERSION.ToString(RADIX));
                            break;

                        case G_INDEX:
                            builder.Append(g.ToString(RADIX));
                            break;

                        case PRIME_INDEX:
                            builder.Append(prime.ToString(RADIX));
                            break;

                        case MINE_OR_GIVEN_INDEX:
                            builder.Append(partKey.ToString(RADIX));
                            break;
                    }
                    if (i < NUMBER_OF_FIELDS - 1)
                    {
                        builder.Append("|");
                    }
                }
                return builder.ToString();
            }
            return null;
        }

        /// <summary>
        /// Disposes the provider only if this instance owns it; Reset runs either way and clears
        /// the exponent state.
        /// </summary>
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
