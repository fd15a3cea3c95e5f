/*
 * Exercises the crypto helpers end to end: string, AES and RSA encryption, token and secret
 * checks, DPAPI protection, a base-36 Diffie-Hellman exchange, the master-secret client and server
 * pair, and the rotating session salt. Each test gets its own temporary directory and one strong
 * random provider. The constructor creates them and Dispose frees them. The master-secret server
 * and the session salt write their files into that directory, and NewSessionSalt builds the salt
 * the providers take, so both work over the same folder. Wrong-password paths go through
 * TryDecrypt, so a thrown CryptographicException and a wrong plain text both count as a refusal.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Claims;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using De.Lantavo.Common;
using De.Lantavo.Common.Crypto;
using Xunit;

namespace De.Lantavo.Common.Tests
{
    public class CryptoTests : IDisposable
    {
        /// <summary>
        /// Unique per instance. xUnit builds a new class instance for each test, so no two tests
        /// share salt or master-secret files.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "lantavo-crypto-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// All tests draw their salts and keys from this one provider. Dispose frees it before the
        /// directory is removed.
        /// </summary>
        private readonly LantavoStrongRandomNumberProvider _random = new LantavoStrongRandomNumberProvider();

        public CryptoTests()
        {
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            _random.Dispose();
            // The recursive delete also removes MasterSecret.bin, SessionSalt.xml and anything
            // else a test wrote there.
            Directory.Delete(_dir, true);
        }

        /// <summary>
        /// Turns a CryptographicException from decrypt into null. A refusal can then be asserted
        /// the same way whether the helper throws or returns wrong text. Other exception types
        /// still fail the test.
        /// </summary>
        private static string TryDecrypt(Func<string> decrypt)
        {
            try
            {
                return decrypt();
            }
            catch (CryptographicException)
            {
                return null;
            }
        }

        /// <summary>
        /// Reads lowercase base-36 text, the digit form used in the Diffie-Hellman strings, into a
        /// BigInteger, most significant digit first: "1z" gives 1*36+35 = 71. Only digits and
        /// lowercase letters are expected as input.
        /// </summary>
        private static System.Numerics.BigInteger Base36(string digits)
        {
            return digits.Aggregate(System.Numerics.BigInteger.Zero, (n, c) => (n * 36) + "0123456789abcdefghijklmnopqrstuvwxyz".IndexOf(c));
        }

        /// <summary>
        /// Builds a session salt over the test directory with a fresh lock object. It then starts
        /// it with InitPeriodicChangingSalt, which is called here before any salt is read.
        /// </summary>
        private LantavoPeriodicChangingSessionSalt NewSessionSalt()
        {
            var sessionSalt = new LantavoPeriodicChangingSessionSalt(_dir, new object(), _random);
            sessionSalt.InitPeriodicChangingSalt();
            return sessionSalt;
        }

        [Fact]
        public void J01_EncryptString_round_trips_and_refuses_wrong_password()
        {
            // The non-ASCII text checks that the round trip keeps characters beyond ASCII intact.
            string cipher = "Grüße, Welt".EncryptString("pa55");

            Assert.NotEqual("Grüße, Welt", cipher);
            Assert.Equal("Grüße, Welt", cipher.DecryptString("pa55"));
            // A one-character change of the password must not reveal the text. Either a throw or
            // wrong text passes.
            Assert.NotEqual("Grüße, Welt", TryDecrypt(() => cipher.DecryptString("pa56")));
        }

        [Fact]
        public void J02_Tokens_and_session_protocol_accept_right_and_refuse_wrong_password()
        {
            string token = LantavoCryptoHelper.CreateToken("secret");
            Assert.True(LantavoCryptoHelper.CheckToken("secret", token));
            Assert.False(LantavoCryptoHelper.CheckToken("Secret", token));
            // Four zero bytes are well-formed Base64 that matches no password, and the check must
            // answer false rather than throw.
            Assert.False(LantavoCryptoHelper.CheckToken("secret", Convert.ToBase64String(new byte[4])));

            byte[] salt = _random.GetSalt(), oldSessionSalt = _random.GetSalt(), sessionSalt = _random.GetSalt();
            byte[] secret = LantavoCryptoHelper.CreateSecret(salt, "secret");
            Assert.True(secret.CheckSecret(salt, "secret"));
            Assert.False(secret.CheckSecret(salt, "secreT"));

            // The session token is made under the previous session salt. CheckToken gets the
            // current and the old salt plus the stored salt and password, and accepts because the
            // old salt matches.
            byte[] sessionToken = LantavoCryptoHelper.CreateToken(oldSessionSalt, secret);
            Assert.True(sessionToken.CheckToken(sessionSalt, oldSessionSalt, salt, "secret"));
            Assert.False(sessionToken.CheckToken(sessionSalt, oldSessionSalt, salt, "wrong"));
            // With no old salt, the token made under oldSessionSalt cannot be matched against
            // sessionSalt alone, so even the right secret is refused.
            Assert.False(sessionToken.CheckToken(sessionSalt, null, secret));
        }

        [Fact]
        public void J03_Aes_with_salt_or_nonce_and_Rsa_with_salt_round_trip()
        {
            byte[] key = _random.GetSalt(), salt = Encoding.ASCII.GetBytes("salty");

            byte[] aes = LantavoCryptoHelper.EncryptStringToBytesAes("plain text", key, salt);
            Assert.Equal("plain text", LantavoCryptoHelper.DecryptStringFromBytesAes(aes, key, salt));

            var (encrypted, nonce) = LantavoCryptoHelper.EncryptStringToBytesAesWithNonce("plain text", key, salt);
            Assert.Equal("plain text", LantavoCryptoHelper.DecryptStringFromBytesAesWithNonce(encrypted, key, salt, nonce));
            // Decrypting without the nonce must not yield the plain text.
            Assert.NotEqual("plain text", TryDecrypt(() => LantavoCryptoHelper.DecryptStringFromBytesAesWithNonce(encrypted, key, salt, null)));

            using (var rsa = new RSACryptoServiceProvider(1024))
            {
                // Encryption exports only the public key parameters (false); decryption exports
                // the private ones too (true).
                byte[] rsaCipher = LantavoCryptoHelper.EncryptStringToBytesRsa("plain text", salt, rsa.ExportParameters(false), true);
                Assert.Equal("plain text", LantavoCryptoHelper.DecryptStringFromBytesRsa(rsaCipher, salt, rsa.ExportParameters(true), true));
            }
        }

        [Fact]
        public void J04_Dpapi_protects_in_memory_and_in_a_file()
        {
            byte[] protectedBytes = "geheim".ProtectStringToByteArray();
            // The protected bytes, read as UTF-8, must not still contain the plain word.
            Assert.DoesNotContain("geheim", Encoding.UTF8.GetString(protectedBytes));
            Assert.Equal("geheim", protectedBytes.UnprotectStringFromByteArray());

            string file = Path.Combine(_dir, "secret.bin");
            "geheim".ProtectStringToFile(file);
            // The static helper reads back what the extension method wrote, so both use the same
            // file format.
            Assert.Equal("geheim", LantavoCryptoHelper.UnprotectStringFromFile(file));
        }

        [Fact]
        public void J05_DiffieHellman_both_sides_derive_the_same_key()
        {
            using (var alice = new LantavoDiffieHellman(_random))
            using (var bob = new LantavoDiffieHellman(_random))
            using (var aliceAgain = new LantavoDiffieHellman(_random))
            {
                // The request has four '|'-separated fields: 1, 5 and two lowercase base-36
                // numbers.
                string request = alice.GenerateRequest();
                Assert.Matches("^1\\|5\\|[0-9a-z]+\\|[0-9a-z]+$", request);
                // Passing Alice's PrivateRepresentation to a second instance reproduces the same
                // request. Further down it also yields the same key, so that string is enough to
                // rebuild her side.
                Assert.Equal(request, aliceAgain.GenerateRequest(alice.PrivateRepresentation));

                string[] mine = alice.PrivateRepresentation.Split('|');
                string response = bob.GenerateResponse(request);
                // Recomputes the shared value independently. Element 3 of Alice's split private
                // string is the exponent, element 2 the modulus, and Bob's response the base.
                System.Numerics.BigInteger shared = System.Numerics.BigInteger.ModPow(Base36(response), Base36(mine[3]), Base36(mine[2]));
                alice.HandleResponse(response);
                aliceAgain.HandleResponse(response);

                Assert.NotNull(bob.GetKey());
                Assert.Equal(bob.GetKey(), alice.GetKey());
                Assert.Equal(bob.GetKey(), aliceAgain.GetKey());
                // BigInteger.ToByteArray is little-endian and may carry a sign byte. Reversing
                // gives big-endian and SkipWhile drops leading zero bytes, so the key equals the
                // shared value's minimal big-endian bytes.
                Assert.Equal(shared.ToByteArray().Reverse().SkipWhile(b => b == 0), alice.GetKey());
            }
        }

        [Fact]
        public void J06_DH_Aes_encrypts_for_the_holder_of_the_private_key()
        {
            using (var receiver = new LantavoDiffieHellman(_random))
            {
                // The receiver's request serves as its public key, and its PrivateRepresentation
                // as the private key for the DH-AES helpers.
                string publicKey = receiver.GenerateRequest();
                string privateKey = receiver.PrivateRepresentation;
                byte[] salt = _random.GetSalt();

                var (senderKey, text) = LantavoCryptoHelper.EncryptStringToBase64DHAes(_random, "für dich", publicKey, salt);
                Assert.Equal("für dich", LantavoCryptoHelper.DecryptStringFromBase64DHAes(_random, text, senderKey, privateKey, salt));

                var (senderKey2, text2, nonce) = LantavoCryptoHelper.EncryptStringToBase64DHAesWithNonce(_random, "für dich", publicKey, salt);
                Assert.Equal("für dich", LantavoCryptoHelper.DecryptStringFromBase64DHAesWithNonce(_random, text2, senderKey2, privateKey, salt, nonce));
                // Pairing the first sender key with the second ciphertext must fail. The key used
                // depends on the sender key that came with that ciphertext.
                Assert.NotEqual("für dich", TryDecrypt(() => LantavoCryptoHelper.DecryptStringFromBase64DHAesWithNonce(_random, text2, senderKey, privateKey, salt, nonce)));
            }
        }

        [Fact]
        public void J07_MasterSecret_carries_a_password_from_client_to_server()
        {
            using (var sessionSalt = NewSessionSalt())
            using (var server = new LantavoMasterSecretServerProvider(_dir, _random, sessionSalt))
            using (var client = new LantavoMasterSecretClientProvider(_random, sessionSalt, server.PublicServerMasterKey))
            {
                // Creating the server writes its master key to MasterSecret.bin in the shared
                // directory.
                Assert.True(File.Exists(Path.Combine(_dir, "MasterSecret.bin")));

                var (publicDHKey, encryptedText, salt, nonce) = client.Encrypt("p@ss");
                Assert.Equal("p@ss", server.Decrypt(encryptedText, publicDHKey, salt, nonce));
                // The session-salt variant rejects text encrypted without the session salt by
                // answering null, not by throwing.
                Assert.Null(server.DecryptWithSessionSalt(encryptedText, publicDHKey, salt, nonce));

                var withSessionSalt = client.EncryptWithSessionSalt("p@ss");
                Assert.Equal("p@ss", server.DecryptWithSessionSalt(withSessionSalt.encryptedText, withSessionSalt.publicDHKey, withSessionSalt.salt, withSessionSalt.nonce));

                // A second server over the same directory loads the stored key. Its public key
                // therefore matches the first server's, and it decrypts the earlier ciphertext.
                using (var restartedServer = new LantavoMasterSecretServerProvider(_dir, _random, sessionSalt))
                {
                    Assert.Equal(server.PublicServerMasterKey, restartedServer.PublicServerMasterKey);
                    Assert.Equal("p@ss", restartedServer.Decrypt(encryptedText, publicDHKey, salt, nonce));
                }
            }
        }

        [Fact]
        public void J08_SessionSalt_rotates_on_the_timer_and_is_kept_on_disk()
        {
            byte[] first, second;
            using (var changed = new ManualResetEventSlim())
            using (var sessionSalt = new LantavoPeriodicChangingSessionSalt(_dir, new object(), _random))
            {
                // This test blocks until the first rotation or for at most 90 seconds, whichever
                // comes first.
                sessionSalt.TimerInterval = 60000;
                // The handler is attached before InitPeriodicChangingSalt, so a rotation right
                // after start cannot be missed.
                sessionSalt.SessionSaltChanged += (s, e) => changed.Set();
                sessionSalt.InitPeriodicChangingSalt();
                first = sessionSalt.GetActualSalt();

                Assert.True(changed.Wait(TimeSpan.FromSeconds(90)), "no SessionSaltChanged");
                second = sessionSalt.GetActualSalt();
                Assert.NotEqual(first, second);
                // After a rotation the previous salt stays valid along with the new one, while an
                // unrelated salt is refused.
                Assert.True(sessionSalt.IsSessionSaltValid(first));
                Assert.True(sessionSalt.IsSessionSaltValid(second));
                Assert.False(sessionSalt.IsSessionSaltValid(_random.GetSalt()));
            }

            // Disposing leaves SessionSalt.xml behind. A new instance over the same directory
            // loads the latest salt and still accepts the previous one.
            Assert.True(File.Exists(Path.Combine(_dir, "SessionSalt.xml")));
            using (var reloaded = NewSessionSalt())
            {
                Assert.Equal(second, reloaded.GetActualSalt());
                Assert.True(reloaded.IsSessionSaltValid(first));
            }
        }

        [Fact]
        public void J09_StrongRandom_gives_nonzero_salts_and_numbers_in_range()
        {
            byte[] salt = _random.GetSalt();
            // GetSalt yields 64 bytes with no zero byte, and two calls differ.
            Assert.Equal(64, salt.Length);
            Assert.DoesNotContain((byte)0, salt);
            Assert.NotEqual(salt, _random.GetSalt());

            double d = _random.NextDouble();
            // InRange is inclusive, so 0.0 and 1.0 would both pass.
            Assert.InRange(d, 0.0, 1.0);
            Assert.NotEqual(_random.NextInt64(), _random.NextInt64());
        }

        [Fact]
        public void J10_Credential_and_settings_encrypt_the_password_for_the_server()
        {
            using (var sessionSalt = NewSessionSalt())
            using (var server = new LantavoMasterSecretServerProvider(_dir, _random, sessionSalt))
            using (var client = new LantavoMasterSecretClientProvider(_random, sessionSalt, server.PublicServerMasterKey))
            {
                // The identifier is split at the backslash into domain and user name.
                var credential = new LantavoCredential { Identifier = @"OFFICE\anna", Password = "pw1" };
                Assert.Equal("OFFICE", credential.DomainName);
                Assert.Equal("anna", credential.UserName);
                // Encrypting for the server clears the plain Password. The credential stays valid
                // through its encrypted form, and SetDecryptedPassword restores the text.
                credential.SetEncryptedPassword(client);
                Assert.Null(credential.Password);
                Assert.True(credential.IsValid());
                credential.SetDecryptedPassword(server);
                Assert.Equal("pw1", credential.Password);

                var domain = LantavoDomainSetting.Create();
                domain.UserName = "ldap";
                domain.ServerName = "dc1";
                domain.Container = "DC=office,DC=local";
                // The encryption provider is set before SetPassword, and the decryption provider
                // before GetPassword.
                domain.MasterSecretEncryptionProvider = client;
                domain.SetPassword("pw2");
                Assert.True(domain.IsValid());
                domain.MasterSecretDecryptionProvider = server;
                Assert.Equal("pw2", domain.GetPassword());

                var accounting = new LantavoUserAccountingSetting { DomainPassword = "pw3" };
                accounting.SetEncryptedPassword(client);
                Assert.Null(accounting.DomainPassword);
                Assert.Equal("pw3", server.Decrypt(accounting.DomainPasswordEncrypted, accounting.DomainPasswordPublicKey, accounting.DomainPasswordSalt, accounting.DomainPasswordNonce));
                // A second call, with DomainPassword already cleared, must leave fields that still
                // decrypt to the same password.
                accounting.SetEncryptedPassword(client);
                Assert.Equal("pw3", server.Decrypt(accounting.DomainPasswordEncrypted, accounting.DomainPasswordPublicKey, accounting.DomainPasswordSalt, accounting.DomainPasswordNonce));
            }
        }

        [Theory]
        [InlineData("Scan", "FeaturePermitted", true)]
        [InlineData("Scan", "FeatureDenied", false)]
        [InlineData("scan", "FeaturePermitted", false)]
        [InlineData("Print", "FeaturePermitted", false)]
        public void J11_Claims_allow_a_feature_only_with_its_permitted_claim(string resource, string right, bool allowed)
        {
            // Two claims: an authentication claim and one feature claim whose resource and right
            // vary per case. IsAllowed("Scan") holds only when the resource is exactly "Scan",
            // case included, and the right is FeaturePermitted.
            LantavoClaimSet claims = new LantavoDefaultClaimSet(
                new LantavoClaim(LantavoClaim.AuthenticationClaimType, "User", "Client"),
                new LantavoClaim("feature", resource, right));

            Assert.Equal(2, claims.Count());
            Assert.Equal(allowed, claims.IsAllowed("Scan"));
        }

        /// <summary>
        /// A first field other than 1 is refused with InvalidOperationException. Three fields give
        /// ArgumentException, and a non-base-36 character gives FormatException.
        /// </summary>
        [Theory]
        [InlineData("2|5|7|3", typeof(InvalidOperationException))]
        [InlineData("1|5|7", typeof(ArgumentException))]
        [InlineData("1|5|7|!", typeof(FormatException))]
        public void DiffieHellman_refuses_a_request_of_another_version_or_form(string request, Type exceptionType)
        {
            using (var bob = new LantavoDiffieHellman(_random))
            {
                Assert.IsType(exceptionType, Record.Exception(() => bob.GenerateResponse(request)));
            }
        }

        [Fact]
        public void MasterSecret_server_makes_a_new_key_when_the_file_is_unreadable()
        {
            string file = Path.Combine(_dir, "MasterSecret.bin");
            // 64 random bytes make a file that cannot be unprotected, and the server must still
            // start and work with a new key.
            File.WriteAllBytes(file, _random.GetSalt());
            using (var sessionSalt = NewSessionSalt())
            using (var server = new LantavoMasterSecretServerProvider(_dir, _random, sessionSalt))
            using (var client = new LantavoMasterSecretClientProvider(_random, sessionSalt, server.PublicServerMasterKey))
            {
                var (publicDHKey, encryptedText, salt, nonce) = client.Encrypt("p@ss");
                Assert.Equal("p@ss", server.Decrypt(encryptedText, publicDHKey, salt, nonce));
                // After startup the file unprotects again, so the server has rewritten it.
                Assert.NotNull(LantavoCryptoHelper.UnprotectStringFromFile(file));
            }
        }

        /// <summary>
        /// A credential is valid with a plain password alone, or with encrypted text plus public
        /// key plus salt. Lacking the public key, or lacking every form, makes it invalid.
        /// </summary>
        [Theory]
        [InlineData("pw", null, null, false, true)]
        [InlineData(null, "cipher", "key", true, true)]
        [InlineData(null, "cipher", null, true, false)]
        [InlineData(null, null, null, true, false)]
        public void Credential_is_valid_with_one_complete_password_form(string password, string encrypted, string publicKey, bool salt, bool valid)
        {
            var credential = new LantavoCredential
            {
                Identifier = "anna",
                Password = password,
                PasswordEncrypted = encrypted,
                PasswordPublicKey = publicKey,
                PasswordSalt = salt ? new byte[] { 1 } : null,
            };

            Assert.Equal(valid, credential.IsValid());
        }

        /// <summary>
        /// The identity's name is OFFICE\anna. A differently cased identifier of the same account
        /// matches and another domain does not. A null authentication type leaves the
        /// ClaimsIdentity unauthenticated, so it fails.
        /// </summary>
        [Theory]
        [InlineData(@"office\Anna", "Negotiate", true)]
        [InlineData(@"home\anna", "Negotiate", false)]
        [InlineData(@"OFFICE\anna", null, false)]
        public void Credential_matches_only_an_authenticated_windows_identity_of_the_same_account(string identifier, string authenticationType, bool expected)
        {
            var credential = new LantavoCredential
            {
                Identifier = identifier,
                AuthenticatedIdentity = new ClaimsIdentity(new[] { new Claim(ClaimTypes.Name, @"OFFICE\anna") }, authenticationType),
            };

            Assert.Equal(expected, credential.IsWindowsAuthenticated());
        }
    }
}
