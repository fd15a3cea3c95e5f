using System;
using System.Linq;

namespace De.Lantavo.Common.Crypto
{
    /// <summary>
    /// A non-negative arbitrary-size integer for the Diffie-Hellman key agreement of <see cref="LantavoDiffieHellman"/>:
    /// text in any radix from 2 to 36, big-endian bytes, modular power, probable primes, and a wipe.
    /// The arithmetic is done by <see cref="System.Numerics.BigInteger"/>.
    /// </summary>
    public sealed class BigInteger : IEquatable<BigInteger>
    {
        private const string Digits = "0123456789abcdefghijklmnopqrstuvwxyz";

        private System.Numerics.BigInteger _value;

        public BigInteger(long value)
        {
            _value = value;
        }

        /// <summary>
        /// Reads a number written with the digits 0-9 and a-z (either case) in the given radix.
        /// </summary>
        /// <exception cref="ArgumentOutOfRangeException"><paramref name="radix"/> is not between 2 and 36.</exception>
        /// <exception cref="FormatException"><paramref name="value"/> is empty or holds a digit that is not valid in the radix.</exception>
        public BigInteger(string value, int radix)
        {
            if (value == null)
            {
                throw new ArgumentNullException(nameof(value));
            }
            if ((radix < 2) || (radix > Digits.Length))
            {
                throw new ArgumentOutOfRangeException(nameof(radix));
            }
            string digits = value.Trim().ToLowerInvariant();
            bool negative = digits.StartsWith("-", StringComparison.Ordinal);
            if (negative)
            {
                digits = digits.Substring(1);
            }
            if (digits.Length == 0)
            {
                throw new FormatException("No digits in \"" + value + "\".");
            }
            foreach (char c in digits)
            {
                int digit = Digits.IndexOf(c);
                if ((digit < 0) || (digit >= radix))
                {
                    throw new FormatException("Invalid digit '" + c + "' for radix " + radix + ".");
                }
                _value = (_value * radix) + digit;
            }
            if (negative)
            {
                _value = -_value;
            }
        }

        private BigInteger(System.Numerics.BigInteger value)
        {
            _value = value;
        }

        public static implicit operator BigInteger(int value)
        {
            return new BigInteger(value);
        }

        public static bool operator ==(BigInteger left, BigInteger right)
        {
            return ReferenceEquals(left, right) || ((left is object) && left.Equals(right));
        }

        public static bool operator !=(BigInteger left, BigInteger right)
        {
            return !(left == right);
        }

        public static bool operator <=(BigInteger left, BigInteger right)
        {
            return left._value <= right._value;
        }

        public static bool operator >=(BigInteger left, BigInteger right)
        {
            return left._value >= right._value;
        }

        public static BigInteger operator -(BigInteger left, BigInteger right)
        {
            return new BigInteger(left._value - right._value);
        }

        /// <summary>
        /// Returns a random odd number of exactly <paramref name="bits"/> bits that passes <paramref name="confidence"/>
        /// rounds of the Miller-Rabin test.
        /// </summary>
        public static BigInteger GenPseudoPrime(int bits, int confidence, LantavoStrongRandomNumberProvider random)
        {
            if (bits < 2)
            {
                throw new ArgumentOutOfRangeException(nameof(bits));
            }
            if (random == null)
            {
                throw new ArgumentNullException(nameof(random));
            }
            while (true)
            {
                System.Numerics.BigInteger candidate = RandomBits(bits, random) | System.Numerics.BigInteger.One | (System.Numerics.BigInteger.One << (bits - 1));
                if (IsProbablePrime(candidate, confidence, random))
                {
                    return new BigInteger(candidate);
                }
            }
        }

        public BigInteger ModPow(BigInteger exponent, BigInteger modulus)
        {
            return new BigInteger(System.Numerics.BigInteger.ModPow(_value, exponent._value, modulus._value));
        }

        /// <summary>
        /// Returns the magnitude as big-endian bytes without leading zero bytes (one zero byte for zero).
        /// </summary>
        public byte[] GetBytes()
        {
            byte[] bytes = System.Numerics.BigInteger.Abs(_value).ToByteArray().Reverse().SkipWhile(b => b == 0).ToArray();
            return (bytes.Length == 0) ? new byte[1] : bytes;
        }

        /// <summary>
        /// Writes the number with the digits 0-9 and a-z in the given radix.
        /// </summary>
        public string ToString(int radix)
        {
            if ((radix < 2) || (radix > Digits.Length))
            {
                throw new ArgumentOutOfRangeException(nameof(radix));
            }
            System.Numerics.BigInteger rest = System.Numerics.BigInteger.Abs(_value);
            if (rest.IsZero)
            {
                return "0";
            }
            var text = new System.Text.StringBuilder();
            while (!rest.IsZero)
            {
                text.Insert(0, Digits[(int)(rest % radix)]);
                rest /= radix;
            }
            return (_value.Sign < 0) ? "-" + text : text.ToString();
        }

        public override string ToString()
        {
            return ToString(10);
        }

        /// <summary>
        /// Sets the number to zero, so that a secret does not stay in this object.
        /// </summary>
        public void Reset()
        {
            _value = System.Numerics.BigInteger.Zero;
        }

        public bool Equals(BigInteger other)
        {
            return (other is object) && _value.Equals(other._value);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as BigInteger);
        }

        public override int GetHashCode()
        {
            return _value.GetHashCode();
        }

        private static System.Numerics.BigInteger RandomBits(int bits, LantavoStrongRandomNumberProvider random)
        {
            byte[] bytes = new byte[(bits / 8) + 1];
            random.GetBytes(bytes);
            bytes[bytes.Length - 1] = 0;
            return new System.Numerics.BigInteger(bytes) & ((System.Numerics.BigInteger.One << bits) - 1);
        }

        private static bool IsProbablePrime(System.Numerics.BigInteger n, int rounds, LantavoStrongRandomNumberProvider random)
        {
            if (n < 4)
            {
                return n >= 2;
            }
            if (n.IsEven)
            {
                return false;
            }
            System.Numerics.BigInteger d = n - 1;
            int s = 0;
            while (d.IsEven)
            {
                d >>= 1;
                s++;
            }
            int bits = (int)Math.Ceiling(System.Numerics.BigInteger.Log(n, 2));
            for (int round = 0; round < Math.Max(rounds, 1); round++)
            {
                System.Numerics.BigInteger a = (RandomBits(bits, random) % (n - 3)) + 2;
                System.Numerics.BigInteger x = System.Numerics.BigInteger.ModPow(a, d, n);
                if (x.IsOne || (x == n - 1))
                {
                    continue;
                }
                bool composite = true;
                for (int i = 1; (i < s) && composite; i++)
                {
                    x = System.Numerics.BigInteger.ModPow(x, 2, n);
                    composite = x != n - 1;
                }
                if (composite)
                {
                    return false;
                }
            }
            return true;
        }
    }
}
