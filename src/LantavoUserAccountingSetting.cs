/*
 * Holds the accounting-clearing flags, numbered field rules and names, directory-server connection
 * details and the mapping dictionaries used for user accounting, all serialized through
 * data-contract attributes. Most properties share one pattern: the setter compares the new value
 * with its backing field, and only on a real change stores it and raises PropertyChanged through
 * OnPropertyChanged. SetEncryptedPassword is the one method that links properties together. It
 * hands the plain directory password to an encryption provider, stores the returned public key,
 * ciphertext, salt and nonce, and then clears the plain password. Until it is called, a set
 * DomainPassword is serialized like any other DataMember.
 */
using De.Lantavo.Common.Crypto;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

namespace De.Lantavo.Common
{
    /// <summary>
    /// Only members marked DataMember take part in serialization, so the private backing fields are
    /// written and read through their properties.
    /// </summary>
    [DataContract]
    public class LantavoUserAccountingSetting : System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// None of these flags is given a default, so on a new instance they are null, a state
        /// separate from false.
        /// </summary>
        private bool? _enforceSecuredPrint;
        private bool? _clearAccountingAfterSubmitPrint;
        private bool? _clearAccountingAfterSubmitCopy;
        private bool? _clearAccountingAfterSubmitScan;

        /// <summary>
        /// No range check is made, so zero or negative values are stored as given.
        /// </summary>
        private int? _domainServerPollingInterval;
        private string _domainServerName;
        private string _domainContainer;
        private string _domainUserName;
        /// <summary>
        /// Plain-text password. SetEncryptedPassword sets it back to null once it has been
        /// encrypted.
        /// </summary>
        private string _domainPassword;
        /// <summary>
        /// These four fields hold the parts of one provider result and are written together by
        /// SetEncryptedPassword.
        /// </summary>
        private string _domainPasswordEncrypted;
        private byte[] _domainPasswordSalt;
        private byte[] _domainPasswordNonce;
        private string _domainPasswordPublicKey;
        private LantavoSslUsage? _domainSslUsage;
        private bool? _domainAllowAuthenticateByCard;

        [DataMember]
        public bool? EnforceSecuredPrint
        {
            get
            {
                return _enforceSecuredPrint;
            }
            set
            {
                // The lifted != treats null and false as different. Setting false on a null field
                // stores it and raises the event, while setting null again on a null field does
                // nothing.
                if (value != _enforceSecuredPrint)
                {
                    _enforceSecuredPrint = value;
                    OnPropertyChanged();
                }
            }
        }

        [DataMember]
        public bool? ClearAccountingAfterSubmitPrint
        {
            get
            {
                return _clearAccountingAfterSubmitPrint;
            }
            set
            {
                if (value != _clearAccountingAfterSubmitPrint)
                {
                    _clearAccountingAfterSubmitPrint = value;
                    OnPropertyChanged();
                }
            }
        }

        [DataMember]
        public bool? ClearAccountingAfterSubmitCopy
        {
            get
            {
                return _clearAccountingAfterSubmitCopy;
            }
            set
            {
                if (value != _clearAccountingAfterSubmitCopy)
                {
                    _clearAccountingAfterSubmitCopy = value;
                    OnPropertyChanged();
                }
            }
        }

        [DataMember]
        public bool? ClearAccountingAfterSubmitScan
        {
            get
            {
                return _clearAccountingAfterSubmitScan;
            }
            set
            {
                if (value != _clearAccountingAfterSubmitScan)
                {
                    _clearAccountingAfterSubmitScan = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// The property can be replaced only from inside the class, but callers can edit its
        /// contents freely. Adding or removing entries raises no PropertyChanged.
        /// </summary>
        [DataMember]
        public Dictionary<int, LantavoAccountingFieldRestriction> FieldRestriction { get; private set; } = new Dictionary<int, LantavoAccountingFieldRestriction>();

        [DataMember]
        public Dictionary<int, string> FieldNames { get; private set; } = new Dictionary<int, string>();

        [DataMember]
        public int? DomainServerPollingInterval
        {
            get
            {
                return _domainServerPollingInterval;
            }
            set
            {
                if (value != _domainServerPollingInterval)
                {
                    _domainServerPollingInterval = value;
                    OnPropertyChanged();
                }
            }
        }

        [DataMember]
        public string DomainServerName
        {
            get
            {
                return _domainServerName;
            }
            set
            {
                // String != compares by value, so assigning equal text again raises no event.
                if (value != _domainServerName)
                {
                    _domainServerName = value;
                    OnPropertyChanged();
                }
            }
        }

        [DataMember]
        public string DomainContainer
        {
            get
            {
                return _domainContainer;
            }
            set
            {
                if (value != _domainContainer)
                {
                    _domainContainer = value;
                    OnPropertyChanged();
                }
            }
        }

        [DataMember]
        public string DomainUserName
        {
            get
            {
                return _domainUserName;
            }
            set
            {
                if (value != _domainUserName)
                {
                    _domainUserName = value;
                    OnPropertyChanged();
                }
            }
        }

        [DataMember]
        public string DomainPassword
        {
            get
            {
                return _domainPassword;
            }
            set
            {
                if (value != _domainPassword)
                {
                    _domainPassword = value;
                    OnPropertyChanged();
                }
            }
        }

        [DataMember]
        public string DomainPasswordEncrypted
        {
            get
            {
                return _domainPasswordEncrypted;
            }
            set
            {
                if (value != _domainPasswordEncrypted)
                {
                    _domainPasswordEncrypted = value;
                    OnPropertyChanged();
                }
            }
        }

        [DataMember]
        public byte[] DomainPasswordSalt
        {
            get
            {
                return _domainPasswordSalt;
            }
            set
            {
                // Arrays compare by reference. A new array with identical bytes counts as a change
                // and raises the event, while editing the stored array in place raises nothing.
                if (value != _domainPasswordSalt)
                {
                    _domainPasswordSalt = value;
                    OnPropertyChanged();
                }
            }
        }

        [DataMember]
        public byte[] DomainPasswordNonce
        {
            get
            {
                return _domainPasswordNonce;
            }
            set
            {
                if (value != _domainPasswordNonce)
                {
                    _domainPasswordNonce = value;
                    OnPropertyChanged();
                }
            }
        }

        [DataMember]
        public string DomainPasswordPublicKey
        {
            get
            {
                return _domainPasswordPublicKey;
            }
            set
            {
                if (value != _domainPasswordPublicKey)
                {
                    _domainPasswordPublicKey = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Keys use the default string comparer, so lookups are ordinal and case-sensitive. Edits
        /// to the contents raise no notification.
        /// </summary>
        [DataMember]
        public Dictionary<string, string> DomainGroupToRoleDictionary { get; private set; } = new Dictionary<string, string>();

        [DataMember]
        public LantavoSslUsage? DomainSslUsage
        {
            get
            {
                return _domainSslUsage;
            }
            set
            {
                if (value != _domainSslUsage)
                {
                    _domainSslUsage = value;
                    OnPropertyChanged();
                }
            }
        }

        [DataMember]
        public Dictionary<string, string> DomainAttributeToPropertyDictionary { get; private set; } = new Dictionary<string, string>();

        [DataMember]
        public bool? DomainAllowAuthenticateByCard
        {
            get
            {
                return _domainAllowAuthenticateByCard;
            }
            set
            {
                if (value != _domainAllowAuthenticateByCard)
                {
                    _domainAllowAuthenticateByCard = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// This flag and the next are plain auto-properties: they raise no change notification, and
        /// nothing in this class sets them or checks them against their dictionaries.
        /// </summary>
        [DataMember]
        public bool DomainGroupToRoleDictionaryIsValid { get; set; }

        [DataMember]
        public bool DomainAttributeToPropertyDictionaryIsValid { get; set; }

        /// <summary>
        /// Moves the directory password from plain to encrypted form using the given provider.
        /// After a successful call only the four encrypted parts remain set.
        /// </summary>
        public void SetEncryptedPassword(ILantavoMasterSecretEncryptionProvider masterSecretEncryptionProvider)
        {
            // A null provider leaves every property unchanged, including any plain password.
            if (masterSecretEncryptionProvider != null)
            {
                // The provider returns the public key, ciphertext, salt and nonce as one tuple,
                // which is unpacked in a single step.
                if (DomainPassword != null)
                {
                    (string publicKey, string domainPasswordEncrypted, byte[] salt, byte[] nonce) = masterSecretEncryptionProvider.Encrypt(DomainPassword);

                    // Key and ciphertext compare by value, but salt and nonce compare by
                    // reference, so any new array object is enough to enter the block. Each setter
                    // inside still raises its own event only for a part that really differs.
                    if (DomainPasswordPublicKey != publicKey || DomainPasswordEncrypted != domainPasswordEncrypted || DomainPasswordSalt != salt || DomainPasswordNonce != nonce)
                    {
                        DomainPasswordPublicKey = publicKey;
                        DomainPasswordEncrypted = domainPasswordEncrypted;
                        DomainPasswordSalt = salt;
                        DomainPasswordNonce = nonce;
                    }

                    // Clearing happens after the encrypted parts are stored and raises
                    // PropertyChanged for DomainPassword.
                    DomainPassword = null;
                }
                else if (DomainPasswordEncrypted == null)
                {
                    // With no plain password and no stored ciphertext, any leftover encrypted parts
                    // are wiped. For example, a first call with DomainPassword "x" stores the four
                    // parts and nulls the password, and a second call then finds the ciphertext set
                    // and keeps those four parts.
                    DomainPasswordPublicKey = null;
                    DomainPasswordEncrypted = null;
                    DomainPasswordSalt = null;
                    DomainPasswordNonce = null;
                }
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName fills in the name of the calling member, so a call from a setter
        /// reports that property's name with no string literal.
        /// </summary>
        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // Sends the event with this object as sender.
            LantavoNewToolsPortable.Raise(PropertyChanged, this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
}
