/*
 * Holds one user's sign-in data in one of three forms: a plain password, an encrypted password
 * with its public key, salt and nonce, or a token with session salts. Each setter raises
 * PropertyChanged only when the value really changes. SetEncryptedPassword and
 * SetDecryptedPassword move the password between the plain and encrypted forms through a provider
 * and clear the form they leave, and IsValid accepts any one complete form. IsWindowsAuthenticated
 * compares Identifier with AuthenticatedIdentity, first as whole names and then split into user
 * and domain. Byte-array properties hand out copies on read but store the caller's array on write.
 */
using De.Lantavo.Common.Crypto;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.Security.Claims;
using System.Security.Principal;

namespace De.Lantavo.Common
{
    /// <summary>
    /// Only members marked DataMember are serialized, so RedirectTarget, AuthenticatedIdentity and
    /// the derived DomainName and UserName are not. DataContractSerializer builds instances without
    /// running field initializers, so members absent from the data come back null rather than
    /// empty.
    /// </summary>
    [DataContract]
    public class LantavoCredential : ILantavoCredential, INotifyPropertyChanged
    {
        #region Constants and Fields

        /// <summary>
        /// Each public name constant lets PropertyChanged listeners compare e.PropertyName against
        /// a constant instead of a string literal.
        /// </summary>
        public const string IdentifierPropertyName = nameof(Identifier);

        /// <summary>
        /// Starts as an empty string, and IsValid treats empty and null alike, so a new credential
        /// is invalid until Identifier is set.
        /// </summary>
        private string _identifier = string.Empty;

        public const string IdentifierHintPropertyName = nameof(IdentifierHint);

        private string _identifierHint = string.Empty;

        public const string PasswordPropertyName = nameof(Password);

        /// <summary>
        /// Null and empty differ here: IsValid accepts any non-null Password, while
        /// SetEncryptedPassword ignores an empty one.
        /// </summary>
        private string _password = string.Empty;

        public const string PasswordEncryptedPropertyName = nameof(PasswordEncrypted);

        private string _passwordEncrypted = string.Empty;

        public const string PasswordSaltPropertyName = nameof(PasswordSalt);

        /// <summary>
        /// Null means no salt yet, and SetEncryptedPassword then asks the provider for a session
        /// salt instead of reusing this one.
        /// </summary>
        private byte[] _passwordSalt;

        public const string PasswordNoncePropertyName = nameof(PasswordNonce);

        private byte[] _passwordNonce;

        public const string PasswordPublicKeyPropertyName = nameof(PasswordPublicKey);

        private string _passwordPublicKey = string.Empty;

        public const string TokenPropertyName = nameof(Token);

        private byte[] _token;

        public const string SessionSaltPropertyName = nameof(SessionSalt);

        private byte[] _sessionSalt;

        public const string SessionSalt2PropertyName = nameof(SessionSalt2);

        private byte[] _sessionSalt2;

        public const string RedirectTargetPropertyName = nameof(RedirectTarget);

        private string _redirectTarget = string.Empty;

        public const string PasswordIsHardwareTokenPropertyName = nameof(PasswordIsHardwareToken);

        private bool _passwordIsHardwareToken;

        public const string AuthenticatedIdentityPropertyName = nameof(AuthenticatedIdentity);

        private ClaimsIdentity _authenticatedIdentity;

        #endregion

        #region Events and Event Triggers
        /// <summary>
        /// The field target puts NonSerialized on the compiler-generated delegate field, so
        /// serializers that honour it leave subscribers out of the stored data.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            // Sends this instance as sender with the given name; every setter below calls this
            // only after its value actually changed.
            LantavoNewToolsPortable.Raise(this.PropertyChanged, this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        #region Public Properties

        [DataMember]
        public string Identifier
        {
            get
            {
                return _identifier;
            }
            set
            {
                // The static string.Equals accepts null on either side and compares ordinally, so
                // a change of letter case alone still stores the value and raises the event.
                if (!string.Equals(_identifier, value))
                {
                    _identifier = value;
                    this.OnPropertyChanged(IdentifierPropertyName);
                }
            }
        }

        [DataMember]
        public string IdentifierHint
        {
            get
            {
                return _identifierHint;
            }
            set
            {
                if (!string.Equals(_identifierHint, value))
                {
                    _identifierHint = value;
                    this.OnPropertyChanged(IdentifierHintPropertyName);
                }
            }
        }

        /// <summary>
        /// Gets the password.
        /// </summary>
        [DataMember]
        public string Password
        {
            get
            {
                return _password;
            }

            set
            {
                if (!string.Equals(_password, value))
                {
                    _password = value;
                    this.OnPropertyChanged(PasswordPropertyName);
                }
            }
        }

        [DataMember]
        public string PasswordEncrypted
        {
            get
            {
                return _passwordEncrypted;
            }
            set
            {
                if (!string.Equals(_passwordEncrypted, value))
                {
                    _passwordEncrypted = value;
                    this.OnPropertyChanged(PasswordEncryptedPropertyName);
                }
            }
        }

        [DataMember]
        public byte[] PasswordSalt
        {
            get
            {
                // Returns a fresh copy on every read, so callers cannot alter the stored bytes;
                // null stays null and is not copied.
                return (byte[])_passwordSalt?.Clone();
            }
            set
            {
                // The setter compares references and stores the caller's array as is. An array
                // with equal contents, such as one read back from the getter, still counts as a
                // change. Later writes to the passed array also alter the stored salt.
                if (_passwordSalt != value)
                {
                    _passwordSalt = value;
                    this.OnPropertyChanged(PasswordSaltPropertyName);
                }
            }
        }

        [DataMember]
        public byte[] PasswordNonce
        {
            get
            {
                return (byte[])_passwordNonce?.Clone();
            }
            set
            {
                if (_passwordNonce != value)
                {
                    _passwordNonce = value;
                    this.OnPropertyChanged(PasswordNoncePropertyName);
                }
            }
        }

        [DataMember]
        public string PasswordPublicKey
        {
            get
            {
                return _passwordPublicKey;
            }
            set
            {
                if (!string.Equals(_passwordPublicKey, value))
                {
                    _passwordPublicKey = value;
                    this.OnPropertyChanged(PasswordPublicKeyPropertyName);
                }
            }
        }

        [DataMember]
        public byte[] Token
        {
            get
            {
                return (byte[])_token?.Clone();
            }
            set
            {
                // As with PasswordSalt, the comparison is by reference and the array is stored
                // without a copy.
                if (_token != value)
                {
                    _token = value;
                    this.OnPropertyChanged(TokenPropertyName);
                }
            }
        }

        [DataMember]
        public byte[] SessionSalt
        {
            get
            {
                return (byte[])_sessionSalt?.Clone();
            }
            set
            {
                if (_sessionSalt != value)
                {
                    _sessionSalt = value;
                    this.OnPropertyChanged(SessionSaltPropertyName);
                }
            }
        }

        [DataMember]
        public byte[] SessionSalt2
        {
            get
            {
                return (byte[])_sessionSalt2?.Clone();
            }
            set
            {
                if (_sessionSalt2 != value)
                {
                    _sessionSalt2 = value;
                    this.OnPropertyChanged(SessionSalt2PropertyName);
                }
            }
        }

        /// <summary>
        /// RedirectTarget has no DataMember attribute, so it lives only in memory and is lost on a
        /// serialization round trip.
        /// </summary>
        public string RedirectTarget
        {
            get
            {
                return _redirectTarget;
            }
            set
            {
                if (!string.Equals(_redirectTarget, value))
                {
                    _redirectTarget = value;
                    this.OnPropertyChanged(RedirectTargetPropertyName);
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the password is a hardware token.
        /// </summary>
        [DataMember]
        public bool PasswordIsHardwareToken
        {
            get
            {
                return _passwordIsHardwareToken;
            }

            set
            {
                if (_passwordIsHardwareToken != value)
                {
                    _passwordIsHardwareToken = value;
                    this.OnPropertyChanged(PasswordIsHardwareTokenPropertyName);
                }
            }
        }

        /// <summary>
        /// Gets the authenticated identity.
        /// </summary>
        /// <value>
        /// The authenticated identity.
        /// </value>
        public ClaimsIdentity AuthenticatedIdentity
        {
            get
            {
                return _authenticatedIdentity;
            }
            set
            {
                // The identity is compared by reference, so a different ClaimsIdentity object for
                // the same user still replaces the stored one and raises the event.
                if (!object.ReferenceEquals(_authenticatedIdentity, value))
                {
                    _authenticatedIdentity = value;
                    this.OnPropertyChanged(AuthenticatedIdentityPropertyName);
                }
            }
        }

        /// <summary>
        /// Gets the domain name (UPN suffix or NetBIOS name).
        /// </summary>
        /// <value>
        /// The domain name (UPN suffix or NetBIOS name).
        /// </value>
        public string DomainName
        {
            get
            {
                // Computed from Identifier on every read and never cached, so it follows the
                // current Identifier.
                return LantavoCredentialHelper.GetDomainNameFromIdentifier(Identifier);
            }
        }

        /// <summary>
        /// Gets the user name (of an Active Directory user account).
        /// </summary>
        /// <value>
        /// The user name (of an Active Directory user account).
        /// </value>
        public string UserName
        {
            get
            {
                return LantavoCredentialHelper.GetUserNameFromIdentifier(Identifier);
            }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Sets the encrypted password; this is done by un-setting Password, which creates the PasswordEncrypted
        /// </summary>
        /// <param name="masterSecretEncryptionProvider">The master secret encryption provider.</param>
        public void SetEncryptedPassword(ILantavoMasterSecretEncryptionProvider masterSecretEncryptionProvider)
        {
            // Does nothing when no provider is given or there is no plain password, and an empty
            // Password is left as it is. With an existing PasswordSalt the provider's Encrypt
            // reuses that salt; otherwise EncryptWithSessionSalt is called and the salt it returns
            // is stored.
            if ((masterSecretEncryptionProvider != null) && !string.IsNullOrEmpty(this.Password))
            {
                (string publicKey, string passwordEncrypted, byte[] salt, byte[] nonce) encryptionResult = 
                    (this.PasswordSalt != null)
                    ? masterSecretEncryptionProvider.Encrypt(this.Password, this.PasswordSalt)
                    : masterSecretEncryptionProvider.EncryptWithSessionSalt(this.Password);
                if ((this.PasswordPublicKey != encryptionResult.publicKey) || (this.PasswordEncrypted != encryptionResult.passwordEncrypted) || (this.PasswordSalt != encryptionResult.salt) || (this.PasswordNonce != encryptionResult.nonce))
                {
                    // The encrypted form is written in full before Password is cleared, so
                    // listeners reacting to the Password change already see the key, ciphertext,
                    // salt and nonce. For example, a credential with Password "x" and no salt ends
                    // with Password null and the four fields taken from
                    // EncryptWithSessionSalt("x").
                    this.PasswordPublicKey = encryptionResult.publicKey;
                    this.PasswordEncrypted = encryptionResult.passwordEncrypted;
                    this.PasswordSalt = encryptionResult.salt;
                    this.PasswordNonce = encryptionResult.nonce;
                    this.Password = null;
                }
            }
        }

        /// <summary>
        /// Sets the decrypted password; this is done by un-setting PasswordEncrypted, which creates the Password.
        /// </summary>
        /// <param name="masterSecretDecryptionProvider">The master secret decryption provider.</param>
        public void SetDecryptedPassword(ILantavoMasterSecretDecryptionProvider masterSecretDecryptionProvider)
        {
            // Requires ciphertext, public key and salt to be non-null; the nonce may be null and
            // is passed on unchanged.
            if ((masterSecretDecryptionProvider != null) && (this.PasswordEncrypted != null) && (this.PasswordPublicKey != null) && (this.PasswordSalt != null))
            {
                // Decryption runs before anything is cleared, so if the provider throws, the
                // encrypted fields stay as they were.
                this.Password = masterSecretDecryptionProvider.DecryptWithSessionSalt(this.PasswordEncrypted, this.PasswordPublicKey, this.PasswordSalt, this.PasswordNonce);
                // Clearing the four encrypted fields leaves the credential holding only the plain
                // form.
                this.PasswordPublicKey = null;
                this.PasswordEncrypted = null;
                this.PasswordSalt = null;
                this.PasswordNonce = null;
            }
        }

        /// <summary>
        /// Returns a value indicating whether this instance is valid.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if this instance is valid; otherwise, <c>false</c>.
        /// </returns>
        public bool IsValid()
        {
            // True when Identifier is non-empty and at least one complete form is present: a
            // non-null Password (even an empty one), or ciphertext with public key and salt, or a
            // token with either session salt. For example, Identifier set, Password null, Token
            // set and only SessionSalt2 set gives true. The nonce is never required.
            return
                !string.IsNullOrEmpty(this.Identifier)
                && ((
                    (this.Password != null)
                    || ((
                        (this.PasswordEncrypted != null)
                        && (this.PasswordPublicKey != null)
                        && (this.PasswordSalt != null)))
                    || ((
                        (this.Token != null)
                        && ((this.SessionSalt != null) || (this.SessionSalt2 != null))))));
        }

        /// <summary>
        /// Determines whether the credentials are valid for the user that is currently authenticated by Windows.
        /// </summary>
        /// <returns>
        /// <c>true</c> if the credentials are valid for the user that is currently authenticated by Windows; otherwise, <c>false</c>.
        /// </returns>
        public bool IsWindowsAuthenticated()
        {
            bool result;
            // An unauthenticated identity, or one without a name, yields false at once and is not
            // traced.
            if ((this.AuthenticatedIdentity?.Name != null) && this.AuthenticatedIdentity.IsAuthenticated)
            {
                // First compares the whole names, ignoring case, which settles identical spellings
                // without parsing.
                result = string.Equals(
                    this.Identifier,
                    this.AuthenticatedIdentity.Name,
                    StringComparison.OrdinalIgnoreCase);
                // Otherwise the helper splits both names into user and domain, and both parts must
                // match ignoring case. This lets one account written in two name formats still
                // match, provided the helper reduces both to the same pair.
                if (!result)
                {
                    (string userName, string domainName) account1 = LantavoCredentialHelper.GetUserNameAndDomainNameFromAccountName(this.Identifier);
                    (string userName, string domainName) account2 = LantavoCredentialHelper.GetUserNameAndDomainNameFromAccountName(this.AuthenticatedIdentity.Name);
                    result = string.Equals(account1.userName, account2.userName, StringComparison.OrdinalIgnoreCase)
                        && string.Equals(account1.domainName, account2.domainName, StringComparison.OrdinalIgnoreCase);
                }
                // Traces both names and the outcome for every authenticated check, whether it
                // matched or not.
                LantavoTracer.TraceInfo($"Identifier='{this.Identifier}', AuthenticatedIdentity.Name='{this.AuthenticatedIdentity.Name}' -> result={result}");
            }
            else
            {
                result = false;
            }
            return result;
        }

        #endregion
    }
}
