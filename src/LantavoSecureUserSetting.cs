/*
 * Stores a user name and a password, either as cleartext or as an encrypted string with a public
 * key, salt and nonce. Both forms are serialized through the data contract serializer. Instances
 * come from Create, which calls Initialize once to reset every value and mark the setting
 * initialized. SetPassword chooses the form: with an encryption provider attached it stores only
 * the encrypted parts and clears the cleartext, and without one it stores the cleartext.
 * GetPassword decrypts when the encrypted parts and a decryption provider are present, and
 * otherwise returns the cleartext.
 */
namespace De.Lantavo.Common {
  using De.Lantavo.Common.Crypto;
  using System;
	using System.ComponentModel;
	using System.Globalization;
	using System.Runtime.Serialization;
	
	/// <summary>
	///   Secure user setting (similar to USB desk). Provides methods for encryption and decryption.
	/// </summary>
	[DataContract]
	public class LantavoSecureUserSetting : INotifyPropertyChanged {

		#region Private Fields

		private bool _initialized;
		private string _userName;

		private string _password;
		private string _passwordEncrypted;
		private byte[] _passwordSalt;
		private byte[] _passwordNonce;
		private string _passwordPublicKey;

		private bool _allowAuthenticateByCard;
		
		#endregion Private Fields

		#region Public Properties

		/// <summary>
		///   Indicates whether the instance is fully initialized.
		///   Is in invalid, unspecified state if value is <c>false</c>.
		/// </summary>
		[DataMember]
		public bool Initialized {
			get {
				return _initialized;
			}
			private set {
				if (_initialized != value) {
					_initialized = value;
					OnPropertyChanged("Initialized");
				}
			}
		}

		[DataMember]
		public string UserName {
			get {
				return _userName;
			}
			set {
				if (_userName != value) {
					_userName = value;
					OnPropertyChanged("UserName");
				}
			}
		}

		/// <summary>
		/// The property is private but still a DataMember, so the cleartext password is included in
		/// serialized data, while outside code reaches it only through GetPassword and SetPassword.
		/// </summary>
		[DataMember]
		private string Password {
			get {
				return _password;
			}
			set {
				if (_password != value) {
					_password = value;
					OnPropertyChanged("Password");
				}
			}
		}

		[DataMember]
		public string PasswordEncrypted {
			get {
				return _passwordEncrypted;
			}
			set {
				if (_passwordEncrypted != value) {
					_passwordEncrypted = value;
					OnPropertyChanged("PasswordEncrypted");
				}
			}
		}

		[DataMember]
		public byte[] PasswordSalt {
			get {
				return _passwordSalt;
			}
			set {
				// Arrays are compared by reference, so assigning a new array with the same bytes
				// still raises PropertyChanged.
				if (_passwordSalt != value) {
					_passwordSalt = value;
					OnPropertyChanged("PasswordSalt");
				}
			}
		}

		[DataMember]
		public byte[] PasswordNonce {
			get {
				return _passwordNonce;
			}
			set {
				if (_passwordNonce != value) {
					_passwordNonce = value;
					OnPropertyChanged("PasswordNonce");
				}
			}
		}

		[DataMember]
		public string PasswordPublicKey {
			get {
				return _passwordPublicKey;
			}
			set {
				if (_passwordPublicKey != value) {
					_passwordPublicKey = value;
					OnPropertyChanged("PasswordPublicKey");
				}
			}
		}

		[DataMember]
		public bool AllowAuthenticateByCard {
			get {
				return _allowAuthenticateByCard;
			}
			set {
				if (_allowAuthenticateByCard != value) {
					_allowAuthenticateByCard = value;
					OnPropertyChanged("AllowAuthenticateByCard");
				}
			}
		}

		/// <summary>
		/// Neither provider is a DataMember, so both are null after deserialization and must be
		/// attached again before encryption or decryption works.
		/// </summary>
		public ILantavoMasterSecretDecryptionProvider MasterSecretDecryptionProvider { get; set; }

		public ILantavoMasterSecretEncryptionProvider MasterSecretEncryptionProvider { get; set; }

		public bool PasswordEncryptionPossible {
			get {
				// This uses the weak check, so only a non-null Password and a provider are needed,
				// even when encrypted parts are also present.
				return CleartextPasswordIsValid(strongCheck: false) && MasterSecretEncryptionProvider != null;
			}
		}

		public bool PasswordDecryptionPossible {
			get {
				return EncryptedPasswordIsValid(strongCheck: false) && MasterSecretDecryptionProvider != null;
			}
		}

		#endregion Public Properties

		/// <summary>
		/// The constructor is protected, so outside code goes through Create, which runs
		/// Initialize. The data contract serializer creates instances without calling any
		/// constructor.
		/// </summary>
		protected LantavoSecureUserSetting() {
		}

		#region Public Methods and Operators

		public static LantavoSecureUserSetting Create() {
			var newInstance = new LantavoSecureUserSetting();
			newInstance.Initialize();
			return newInstance;
		}

		/// <summary>
		///   Initializes an instance to default, dirty and ready state.
		/// </summary>
		public void Initialize() {
			// A second call throws. MergeOrInitialize(null) resets an instance that is already
			// initialized, because it calls InitializeInternal without this check.
			if (Initialized) {
				throw new InvalidOperationException("Module is already initialized.");
			}
			InitializeInternal();
			Initialized = true;
		}

		public string GetPassword() {
			if (PasswordDecryptionPossible) {
				// Decryption takes priority whenever it is possible, even if a cleartext Password
				// is also set. PasswordNonce is passed along but is not part of the validity
				// check.
				return MasterSecretDecryptionProvider.Decrypt(PasswordEncrypted, PasswordPublicKey, PasswordSalt, PasswordNonce);
			}
			return Password;
		}

		public bool SetPassword(string value) {
			var changed = false;

			string unencryptedPassword;

			if (MasterSecretEncryptionProvider != null) {
				if (value != null) {
					var encrypted = MasterSecretEncryptionProvider.Encrypt(value);

					var newPasswordPublicKey = encrypted.publicDHKey;
					var newPasswordEncrypted = encrypted.encryptedText;
					var newPasswordSalt = encrypted.salt;
					var newPasswordNonce = encrypted.nonce;

					// Byte arrays are compared by reference here, so new salt or nonce arrays from
					// the provider count as a change even when their contents are equal.
					if ((PasswordPublicKey != newPasswordPublicKey)
					    || (PasswordEncrypted != newPasswordEncrypted)
					    || (PasswordSalt != newPasswordSalt)
					    || (PasswordNonce != newPasswordNonce)) {
						PasswordPublicKey = newPasswordPublicKey;
						PasswordEncrypted = newPasswordEncrypted;
						PasswordSalt = newPasswordSalt;
						PasswordNonce = newPasswordNonce;
						changed = true;
					}
				}
				// With a provider, the cleartext is always cleared. A null value keeps the
				// previous encrypted parts and only clears Password.
				unencryptedPassword = null;
			}
			else {
				unencryptedPassword = value;
			}

			// Example without a provider: if Password is "a", the value "a" leaves changed false
			// and the value "b" makes it true. With a provider, clearing a cleartext that was set
			// before also counts as a change.
			changed = changed || Password != unencryptedPassword;
			Password = unencryptedPassword;

			return changed;
		}

		public bool EncryptPassword() {
			// The current cleartext is stored again through SetPassword. With a provider this
			// moves it into encrypted form; without one nothing changes and the method returns
			// false.
			return SetPassword(Password);
		}

		public bool EncryptPassword(ILantavoMasterSecretEncryptionProvider masterSecretEncryptionProvider) {
			MasterSecretEncryptionProvider = masterSecretEncryptionProvider ?? throw new ArgumentNullException(nameof(masterSecretEncryptionProvider));
			return SetPassword(Password);
		}

		public virtual bool IsValid() {
			// Either form is enough, so a setting that holds both forms still passes.
			bool isValid = CleartextPasswordIsValid(strongCheck: false) || EncryptedPasswordIsValid(strongCheck: false);

			return
		     !string.IsNullOrWhiteSpace(UserName)
		     && isValid
		     ;
		}

		/// <summary>
		///   Merges the values from another instance into this instance.
		///   If instance to merge from is null, this instance will be invalidated.
		/// </summary>
		/// <param name="other">The other instance.</param>
		public void MergeOrInitialize(LantavoSecureUserSetting other) {
			if (other != null) {
				UserName = other.UserName;
				Password = other.Password;
				PasswordEncrypted = other.PasswordEncrypted;
				PasswordSalt = other.PasswordSalt;
				PasswordNonce = other.PasswordNonce;
				PasswordPublicKey = other.PasswordPublicKey;
				AllowAuthenticateByCard = other.AllowAuthenticateByCard;
			}
			else {
				// A null source resets the values to their defaults. UserName becomes empty, so
				// IsValid returns false afterwards, while Initialized stays as it was.
				InitializeInternal();
			}
			// ObjectChanged fires once after the whole merge, in addition to one PropertyChanged
			// for each property that changed. The providers are not copied from the other
			// instance.
			OnObjectChanged();
		}

		#endregion Public Methods and Operators

		#region Events

		public event EventHandler<EventArgs> ObjectChanged;

		/// <summary>
		///   Raises the ObjectChanged event in the .NET behavior.
		/// </summary>
		public void OnObjectChanged() {
			LantavoNewToolsPortable.Raise(ObjectChanged, this, EventArgs.Empty);
		}
		#endregion Events

		public override string ToString() {
			// Only whether each password form is strictly set is reported. Each form counts only
			// when the other form is absent, and the password itself is never included.
			return string.Format(CultureInfo.InvariantCulture,
											     "UserName='{0}', AllowAuthenticateByCard={1} (Clear Password is set {2}, Encrypted Password is set {3})",
													     UserName,
													     AllowAuthenticateByCard,
													     CleartextPasswordIsValid(strongCheck: true), EncryptedPasswordIsValid(strongCheck: true));
		}

		#region Events

		public event PropertyChangedEventHandler PropertyChanged;

		protected void OnPropertyChanged(string propertyName) {
			LantavoNewToolsPortable.Raise(PropertyChanged, this, new PropertyChangedEventArgs(propertyName));
		}

		#endregion Events

		#region Non-Public Methods

		/// <summary>
		/// A warning is traced whenever cleartext exists alongside any encrypted part, even on the
		/// weak check. Example: with Password "x" and PasswordSalt set, the weak check gives true
		/// and the strong check gives false.
		/// </summary>
		private bool CleartextPasswordIsValid(bool strongCheck) {
			var haveCleartextPassword = Password != null;
			var haveNoEncryptedPassword = PasswordEncrypted == null && PasswordPublicKey == null && PasswordSalt == null;
			if (haveCleartextPassword && !haveNoEncryptedPassword) {
				LantavoTracer.TraceWarning("Clear Password is set but data for encrypted password is incorrect");
			}
			return haveCleartextPassword && (!strongCheck || haveNoEncryptedPassword);
		}

		private bool EncryptedPasswordIsValid(bool strongCheck) {
			// The encrypted form counts once the string, key and salt are all non-null;
			// PasswordNonce is not tested.
			var haveEncryptedPassword = PasswordEncrypted != null && PasswordPublicKey != null && PasswordSalt != null;
			var haveNoCleartextPassword = Password == null;
			if (haveEncryptedPassword && !haveNoCleartextPassword) {
				LantavoTracer.TraceWarning("encrypted password is set but clear Password is incorrect");
			}
			return haveEncryptedPassword && (!strongCheck || haveNoCleartextPassword);
		}

		/// <summary>
		/// This runs from Initialize and from MergeOrInitialize(null). It leaves
		/// AllowAuthenticateByCard at true.
		/// </summary>
		protected virtual void InitializeInternal() {
			UserName = String.Empty;

			Password = null;
			PasswordEncrypted = null;
			PasswordSalt = null;
			PasswordNonce = null;
			PasswordPublicKey = null;

			AllowAuthenticateByCard = true;
		}

		#endregion Non-Public Methods
	}
}
