/*
 * Models the settings of one scan destination as a serializable list entry: type, credentials,
 * server addresses, folders, e-mail recipients, file naming pattern, capability flags and status.
 * Every setter ignores a value equal to the current one and otherwise raises PropertyChanged, so
 * listeners see only real changes. ValueEquals, ContentEquals and CopyContentFrom work field by
 * field, the first and last on top of base class helpers, and the copy constructor is built on
 * CopyContentFrom. Static helpers turn a pattern with '#' placeholders into a numbered name.
 * Serialization callbacks restore default flags and rebuild the derived display path.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;
using De.Lantavo.Common.FileSystem;
using De.Lantavo.Common.Model;

namespace De.Lantavo.Common
{
    /// <summary>
    /// Registers LantavoMailboxObject with the data contract serializer, so instances of that type
    /// can be written and read within this contract.
    /// </summary>
    [DataContract]
    [KnownType(typeof(LantavoMailboxObject))]
    public class LantavoMailboxInfo : LantavoListEntry<LantavoMailboxInfo, ScpMailboxInfoIconKey>
    {
        /// <summary>
        /// These strings are the names passed to OnPropertyChanged, so listeners can compare
        /// against the constants instead of literals.
        /// </summary>
        public const string MailboxTypeIdPropertyName = "MailboxTypeId";
        public const string GroupPropertyName = "Group";
        public const string IsLocalPropertyName = "IsLocal";
        public const string UserNamePropertyName = "UserName";
        public const string UrlPropertyName = "Url";
        public const string UncPropertyName = "Unc";
        public const string ServerPropertyName = "Server";
        public const string PortPropertyName = "Port";
        public const string MailboxFolderIdPropertyName = "MailboxFolderId";
        public const string MailboxLogoPropertyName = "MailboxLogo";
        public const string NamingSchemaPropertyName = "NamingSchema";
        public const string NamingSchemaCounterPropertyName = "NamingSchemaCounter";
        public const string LocalCallbackAddressPropertyName = "LocalCallbackAddress";
        public const string CloudServicesProxyAddressPropertyName = "CloudServicesProxyAddress";
        public const string DefaultScanTargetFolderPropertyName = "DefaultScanTargetFolder";
        public const string RootFolderPropertyName = "RootFolder";
        public const string UseSslPropertyName = "UseSsl";
        public const string StatusPropertyName = "Status";

        /// <summary> Mailbox type id used for devices. </summary>
        public const int RemovableStorageDeviceMailboxTypeId = -1;

        /// <summary> Mailbox type id used for file system module mailboxes. </summary>
        public const int FileSystemModuleMailboxTypeId = 1;

        /// <summary> Mailbox id used for the file system module mailbox </summary>
        public const int FileSystemModuleMailboxId = 5;

        /// <summary>\brief Character that is used as counter placeholder.
        ///
        /// More than one counter placeholder will represent
        /// a zero padded counter.This means that the counter
        /// will be expanded with leading zeroes, so that its
        /// lenght is as long as the number of placeholder
        /// characters.
        ///
        /// For example, if NumberPlaceholderChar is a '#'
        /// NamingSchema is set to "scan-####",
        /// NamingSchemaCounter is set to 5
        /// and ExpandNamingSchema is called, the result will
        /// be a Tuple with the following properties:
        /// Item1: "scan-0005"
        /// Item2: ""
        ///
        /// If NamingSchemaCounter is set to 200 and
        /// ExpndNamingSchema is called, the result will be
        /// a Tuple with the following properties:
        /// Item1: "scan-0200"
        /// Item2: ""
        ///
        /// If - afterwards - 9999 getts expanded, the
        /// result will be:
        /// Item1: "scan-9999"
        /// Item2: ""
        ///
        /// And if 10000 getts expanded, the result will be:
        /// Item1: "scan-10000"
        /// Item2: "scan-#####"</summary>
        public const char NumberPlaceholderChar = '#';

        /// <summary>
        /// The value RemovableStorageDeviceMailboxTypeId (-1) makes CreateSortKey put the mailbox
        /// in the first sort group.
        /// </summary>
        private int _mailboxTypeId;
        [DataMember]
        public int MailboxTypeId
        {
            get { return _mailboxTypeId; }
            set
            {
                if (value == _mailboxTypeId)
                {
                    return;
                }
                _mailboxTypeId = value;
                OnPropertyChanged(MailboxTypeIdPropertyName);
            }
        }

        private LantavoMailboxGroup _group;
        [DataMember]
        public LantavoMailboxGroup Group
        {
            get { return _group; }
            set
            {
                if (value == _group)
                {
                    return;
                }
                _group = value;
                OnPropertyChanged(GroupPropertyName);
            }
        }

        private bool _isLocal;
        [DataMember]
        public bool IsLocal
        {
            get { return _isLocal; }
            set
            {
                if (value == _isLocal)
                {
                    return;
                }
                _isLocal = value;
                OnPropertyChanged(IsLocalPropertyName);
            }
        }

        public const string SenderEmailAddressPropertyName = "SenderEmailAddress";
        private string _senderEmailAddress;
        /// <summary>
        /// The pattern applies only where DataAnnotations validation is run.
        /// RegularExpressionAttribute treats null and empty as valid, and the setter itself accepts
        /// any string.
        /// </summary>
        [DataMember(IsRequired = false)]
        [RegularExpression("(?i)\\A(?:[a-z0-9!#$%&'*+/=?^_`{|}~-]+(?:\\.[a-z0-9!#$%&'*+/=?^_`{|}~-]+)*@(?:[a-z0-9](?:[a-z0-9-]*[a-z0-9])?\\.)+[a-z0-9](?:[a-z0-9-]*[a-z0-9])?)\\Z")]
        public string SenderEmailAddress
        {
            get { return _senderEmailAddress; }
            set
            {
                // string.Equals compares ordinally here, so a change of letter case alone counts
                // as a change and raises the event.
                if (string.Equals(_senderEmailAddress, value))
                {
                    return;
                }
                _senderEmailAddress = value;
                OnPropertyChanged(SenderEmailAddressPropertyName);
            }
        }

        private string _userName;
        [DataMember]
        public string UserName
        {
            get { return _userName; }
            set
            {
                if (string.Equals(_userName, value))
                {
                    return;
                }
                _userName = value;
                OnPropertyChanged(UserNamePropertyName);
            }
        }

        public const string PasswordPropertyName = "Password";
        public const string EncryptedPasswordPropertyName = "EncryptedPassword";

        private string _encryptedPassword;
        /// <summary>
        /// Not a data member, so only the encrypted form is serialized. Every read decrypts
        /// EncryptedPassword again, and every write encrypts and stores through EncryptedPassword,
        /// which raises the events.
        /// </summary>
        public string Password
        {
            get { return LantavoNewToolsPortable.SimpleDecrypt(EncryptedPassword); }
            set { EncryptedPassword = LantavoNewToolsPortable.SimpleEncrypt(value); }
        }
        [DataMember]
        public string EncryptedPassword
        {
            get { return _encryptedPassword; }
            set
            {
                if (_encryptedPassword != value)
                {
                    _encryptedPassword = value;
                    OnPropertyChanged(EncryptedPasswordPropertyName);
                    // Password is computed from this field, so both names are raised and listeners
                    // of either property see the change.
                    OnPropertyChanged(PasswordPropertyName);
                }
            }
        }

        private string _url;
        [DataMember]
        public string Url
        {
            get { return _url; }
            set
            {
                if (value == _url)
                {
                    return;
                }
                _url = value;
                OnPropertyChanged(UrlPropertyName);
            }
        }

        private string _unc;
        [DataMember]
        public string Unc
        {
            get { return _unc; }
            set
            {
                if (value == _unc)
                {
                    return;
                }
                _unc = value;
                OnPropertyChanged(UncPropertyName);
            }
        }

        private string _server;
        [DataMember]
        public string Server
        {
            get { return _server; }
            set
            {
                if (value == _server)
                {
                    return;
                }
                _server = value;
                OnPropertyChanged(ServerPropertyName);
            }
        }

        private int _port;
        [DataMember]
        public int Port
        {
            get { return _port; }
            set
            {
                if (value == _port)
                {
                    return;
                }
                _port = value;
                OnPropertyChanged(PortPropertyName);
            }
        }

        /// <summary>
        /// Both value constructors create a new Guid, while CopyContentFrom takes the source's
        /// value, so a copy shares the folder id with its source.
        /// </summary>
        private Guid _mailboxFolderId;
        [DataMember]
        public Guid MailboxFolderId
        {
            get { return _mailboxFolderId; }
            set
            {
                if (value == _mailboxFolderId)
                {
                    return;
                }
                _mailboxFolderId = value;
                OnPropertyChanged(MailboxFolderIdPropertyName);
            }
        }

        private byte[] _mailboxLogo;
        [DataMember]
        public byte[] MailboxLogo
        {
            get { return _mailboxLogo; }
            set
            {
                // Arrays are compared by reference, so assigning a new array with the same bytes
                // still counts as a change.
                if (value == _mailboxLogo)
                {
                    return;
                }
                _mailboxLogo = value;
                OnPropertyChanged(MailboxLogoPropertyName);
            }
        }

        private string _namingSchema;
        [DataMember]
        public string NamingSchema
        {
            get { return _namingSchema; }
            set
            {
                if (value == _namingSchema)
                {
                    return;
                }
                _namingSchema = value;
                OnPropertyChanged(NamingSchemaPropertyName);
            }
        }

        /// <summary>
        /// Starts at 1 in both value constructors.
        /// </summary>
        private int _namingSchemaCounter;
        [DataMember]
        public int NamingSchemaCounter
        {
            get { return _namingSchemaCounter; }
            set
            {
                if (value == _namingSchemaCounter)
                {
                    return;
                }
                _namingSchemaCounter = value;
                OnPropertyChanged(NamingSchemaCounterPropertyName);
            }
        }

        private string _localCallbackAddress;
        [DataMember]
        public string LocalCallbackAddress
        {
            get { return _localCallbackAddress; }
            set
            {
                if (value == _localCallbackAddress)
                {
                    return;
                }
                _localCallbackAddress = value;
                OnPropertyChanged(LocalCallbackAddressPropertyName);
            }
        }


        private string _cloudServicesProxyAddress;
        [DataMember]
        public string CloudServicesProxyAddress
        {
            get { return _cloudServicesProxyAddress; }
            set
            {
                if (value == _cloudServicesProxyAddress)
                {
                    return;
                }
                _cloudServicesProxyAddress = value;
                OnPropertyChanged(CloudServicesProxyAddressPropertyName);
            }
        }

        private ILantavoFileInfoBasic _defaultScanTargetFolder;
        [DataMember]
        public ILantavoFileInfoBasic DefaultScanTargetFolder
        {
            get { return _defaultScanTargetFolder; }
            set
            {
                // Compared by reference, so a different object describing the same folder counts
                // as a change. ValueEquals and ContentEquals compare this property by reference as
                // well.
                if (ReferenceEquals(value, _defaultScanTargetFolder))
                {
                    return;
                }
                _defaultScanTargetFolder = value;
                OnPropertyChanged(DefaultScanTargetFolderPropertyName);
            }
        }

        public const string RecipientEmailAddressPropertyName = "RecipientEmailAddress";
        private string _recipientEmailAddress;
        [DataMember]
        [RegularExpression("(?i)\\A(?:[a-z0-9!#$%&'*+/=?^_`{|}~-]+(?:\\.[a-z0-9!#$%&'*+/=?^_`{|}~-]+)*@(?:[a-z0-9](?:[a-z0-9-]*[a-z0-9])?\\.)+[a-z0-9](?:[a-z0-9-]*[a-z0-9])?)\\Z")]
        public string RecipientEmailAddress
        {
            get { return _recipientEmailAddress; }
            set
            {
                if (value == _recipientEmailAddress)
                {
                    return;
                }
                _recipientEmailAddress = value;
                OnPropertyChanged(RecipientEmailAddressPropertyName);
            }
        }

        public const string EmailRecipientModePropertyName = "EmailRecipientMode";
        private LantavoEmailAddressMode _emailRecipientMode;
        /// <summary>
        /// If a stream has no such member, the value stays at the enum default unless the legacy
        /// UseUserEmailAsRecipient member sets it.
        /// </summary>
        [DataMember(IsRequired = false)]
        public LantavoEmailAddressMode EmailRecipientMode
        {
            get { return _emailRecipientMode; }
            set
            {
                if (value == _emailRecipientMode)
                {
                    return;
                }
                _emailRecipientMode = value;
                OnPropertyChanged(EmailRecipientModePropertyName);
            }
        }

        /// <summary>
        /// A compatibility member that is still serialized. Reading yields true only when the mode
        /// is UserEmail. Writing true switches the mode to UserEmail, while writing false leaves
        /// the current mode untouched.
        /// </summary>
        [DataMember(IsRequired = false)]
        [Obsolete("Kept for compatibility, to allow old XML be read correctly")]
        protected bool UseUserEmailAsRecipient
        {
            get { return EmailRecipientMode == LantavoEmailAddressMode.UserEmail; }
            set
            {
                if (value)
                {
                    EmailRecipientMode = LantavoEmailAddressMode.UserEmail;
                }
            }
        }

        private string _rootFolder;
        [DataMember]
        public string RootFolder
        {
            get { return _rootFolder; }
            set
            {
                if (value == _rootFolder)
                {
                    return;
                }
                _rootFolder = value;
                OnPropertyChanged(RootFolderPropertyName);
            }
        }

        private bool _useSsl;
        [DataMember]
        public bool UseSsl
        {
            get { return _useSsl; }
            set
            {
                if (value == _useSsl)
                {
                    return;
                }
                _useSsl = value;
                OnPropertyChanged(UseSslPropertyName);
            }
        }

        /// <summary>
        /// Chains to the private constructor first, so all capability flags start as true.
        /// </summary>
        public LantavoMailboxInfo(
            int mailboxTypeId,
            string displayName,
            bool isLocal,
            LantavoMailboxGroup group,
            string namingSchema) : this()
        {
            MailboxTypeId = mailboxTypeId;
            DisplayName = displayName;
            // Must come after DisplayName is set, because the path is built from it: "Archive"
            // gives "\Mailbox\Archive".
            DisplayFullPath = CreateDisplayFullPath();
            IsLocal = isLocal;
            UserName = string.Empty;
            // Goes through the Password setter, so what is stored is the encrypted form of the
            // empty string.
            Password = string.Empty;
            MailboxFolderId = Guid.NewGuid();
            NamingSchema = namingSchema;
            NamingSchemaCounter = 1;
            DefaultScanTargetFolder = null;
            RootFolder = String.Empty;
            Group = group;
            Url = String.Empty;
            Unc = String.Empty;
            Server = String.Empty;
            RecipientEmailAddress = string.Empty;
            EmailRecipientMode = LantavoEmailAddressMode.Explicit;
            UseSsl = false;
            Status = LantavoMailboxStatus.None;
            TagType = LantavoTagType.UserTag;
        }

        /// <summary>
        /// Copies through CopyContentFrom with ignoreId false. Fields that method leaves out, such
        /// as LocalCallbackAddress or LastValidState, keep their defaults.
        /// </summary>
        public LantavoMailboxInfo(LantavoMailboxInfo mailboxInfo) : this()
        {
            if (mailboxInfo == null)
            {
                throw new ArgumentNullException("mailboxInfo");
            }
            CopyContentFrom(mailboxInfo, false);
        }

        /// <summary>
        /// The initializer runs only for constructed objects. Deserialized objects get their path
        /// from OnDeserialized.
        /// </summary>
        private string _displayFullPath = String.Empty;

        /// <summary>
        /// The capability fields already start as true, so these assignments raise no events. This
        /// constructor exists so that the other constructors can chain to it.
        /// </summary>
        private LantavoMailboxInfo()
        {
            CanBeCleaned = true;
            CanBeRead = true;
            CanBeTransfered = true;
            CanBeWritten = true;
            CanTestConnection = true;
        }

        /// <summary>
        /// Does not chain to the private constructor. Instead, the capability flags come from the
        /// mailbox type. Url, Unc, Server and RecipientEmailAddress are not set here, so they stay
        /// null.
        /// </summary>
        public LantavoMailboxInfo(LantavoMailboxType mailboxType)
        {
            if (mailboxType == null)
            {
                throw new ArgumentNullException("mailboxType");
            }
            MailboxTypeId = mailboxType.MailboxTypeId;
            DisplayName = mailboxType.DisplayName;
            DisplayFullPath = @"\Mailbox\" + DisplayName;
            IsLocal = false;
            SenderEmailAddress = string.Empty;
            MailboxFolderId = Guid.NewGuid();
            // With the counter at 1, ExpandNamingSchema turns this default pattern into
            // "scan0001".
            NamingSchema = "scan####";
            NamingSchemaCounter = 1;
            Group = mailboxType.Group;
            MailboxLogo = mailboxType.MailboxLogo;
            DefaultScanTargetFolder = null;
            RootFolder = String.Empty;
            UserName = string.Empty;
            Password = string.Empty;
            Status = LantavoMailboxStatus.None;

            CanBeCleaned = mailboxType.CanBeCleaned;
            CanBeRead = mailboxType.CanBeRead;
            CanBeTransfered = mailboxType.CanBeTransfered;
            CanBeWritten = mailboxType.CanBeWritten;
            CanTestConnection = mailboxType.CanTestConnection;
        }

        /// <summary>
        /// Starts from the base comparison and adds this class's fields only when that result is
        /// true and other is not null. Names, credentials and addresses ignore case, while
        /// NamingSchema and RootFolder are compared ordinally. LocalCallbackAddress,
        /// CloudServicesProxyAddress, LastValidState and DirectAuthorizationCompletedCallbackUrl
        /// are not compared.
        /// </summary>
        public override bool ValueEquals(LantavoMailboxInfo other, bool ignoreId, bool ignoreIsActive)
        {
            var result = ValueEqualsBase(other, ignoreId, ignoreIsActive);
            if (result && other != null)
            {
                result = result && MailboxTypeId == other.MailboxTypeId;
                result = result && IsLocal == other.IsLocal;
                result = result && string.Equals(SenderEmailAddress, other.SenderEmailAddress, StringComparison.OrdinalIgnoreCase);
                result = result && string.Equals(UserName, other.UserName, StringComparison.OrdinalIgnoreCase);
                result = result && string.Equals(Password, other.Password, StringComparison.OrdinalIgnoreCase);
                result = result && string.Equals(Url, other.Url, StringComparison.OrdinalIgnoreCase);
                result = result && string.Equals(Unc, other.Unc, StringComparison.OrdinalIgnoreCase);
                result = result && string.Equals(Server, other.Server, StringComparison.OrdinalIgnoreCase);
                result = result && string.Equals(RecipientEmailAddress, other.RecipientEmailAddress, StringComparison.OrdinalIgnoreCase);
                result = result && Port == other.Port;
                result = result && MailboxFolderId == other.MailboxFolderId;
                result = result && MailboxLogo == other.MailboxLogo;
                result = result && NamingSchema == other.NamingSchema;
                result = result && Group == other.Group;
                result = result && NamingSchemaCounter == other.NamingSchemaCounter;
                result = result && ReferenceEquals(DefaultScanTargetFolder, other.DefaultScanTargetFolder);
                result = result && RootFolder == other.RootFolder;
                result = result && UseSsl == other.UseSsl;
                result = result && Status == other.Status;
                result = result && string.Equals(DisplayFullPath, other.DisplayFullPath, StringComparison.OrdinalIgnoreCase);
                result = result && CanBeCleaned == other.CanBeCleaned;
                result = result && CanBeRead == other.CanBeRead;
                result = result && CanBeTransfered == other.CanBeTransfered;
                result = result && CanBeWritten == other.CanBeWritten;
                result = result && CanTestConnection == other.CanTestConnection;
                result = result && ShowOverwriteWarning == other.ShowOverwriteWarning;
                result = result && ManualEntry == other.ManualEntry;
                result = result && EmailRecipientMode == other.EmailRecipientMode;
            }
            return result;
        }

        /// <summary>
        /// Stands alone without calling the base helper. It requires the exact same runtime type,
        /// so an instance of a derived type never equals a plain instance. Unlike ValueEquals it
        /// also compares DisplayName (ordinal) and UserSid (ignoring case), and it does not take
        /// the ignore flags.
        /// </summary>
        public override bool ContentEquals(LantavoMailboxInfo other)
        {
            if (other == null)
            {
                return false;
            }
            if (ReferenceEquals(this, other))
            {
                return true;
            }
            if (GetType() != other.GetType())
            {
                return false;
            }
            return true
                && MailboxTypeId == other.MailboxTypeId
                && IsLocal == other.IsLocal
                && string.Equals(SenderEmailAddress, other.SenderEmailAddress, StringComparison.OrdinalIgnoreCase)
                && string.Equals(UserName, other.UserName, StringComparison.OrdinalIgnoreCase)
                && string.Equals(Password, other.Password, StringComparison.OrdinalIgnoreCase)
                && string.Equals(Url, other.Url, StringComparison.OrdinalIgnoreCase)
                && string.Equals(Unc, other.Unc, StringComparison.OrdinalIgnoreCase)
                && string.Equals(Server, other.Server, StringComparison.OrdinalIgnoreCase)
                && string.Equals(RecipientEmailAddress, other.RecipientEmailAddress, StringComparison.OrdinalIgnoreCase)
                && Port == other.Port
                && DisplayName == other.DisplayName
                && MailboxFolderId == other.MailboxFolderId
                && MailboxLogo == other.MailboxLogo
                && Group == other.Group
                && NamingSchema == other.NamingSchema
                && NamingSchemaCounter == other.NamingSchemaCounter
                && ReferenceEquals(DefaultScanTargetFolder, other.DefaultScanTargetFolder)
                && RootFolder == other.RootFolder
                && UseSsl == other.UseSsl
                && string.Equals(UserSid, other.UserSid, StringComparison.OrdinalIgnoreCase)
                && Status == other.Status
                && string.Equals(DisplayFullPath, other.DisplayFullPath, StringComparison.OrdinalIgnoreCase)
                && CanBeCleaned == other.CanBeCleaned
                && CanBeRead == other.CanBeRead
                && CanBeTransfered == other.CanBeTransfered
                && CanBeWritten == other.CanBeWritten
                && CanTestConnection == other.CanTestConnection
                && ShowOverwriteWarning == other.ShowOverwriteWarning
                && ManualEntry == other.ManualEntry
                && EmailRecipientMode == other.EmailRecipientMode;
        }

        /// <summary>
        /// Copies only when the base copy returns true and the source is not null. Each value goes
        /// through its setter, so events fire only for fields that differ. Password travels through
        /// the decrypting getter and the encrypting setter. LocalCallbackAddress,
        /// CloudServicesProxyAddress, LastValidState and DirectAuthorizationCompletedCallbackUrl
        /// are not copied.
        /// </summary>
        public override bool CopyContentFrom(LantavoMailboxInfo sourceEntry, bool ignoreId)
        {
            var result = CopyContentFromBase(sourceEntry, ignoreId);
            if (result && sourceEntry != null)
            {
                MailboxTypeId = sourceEntry.MailboxTypeId;
                IsLocal = sourceEntry.IsLocal;
                SenderEmailAddress = sourceEntry.SenderEmailAddress;
                UserName = sourceEntry.UserName;
                Password = sourceEntry.Password;
                Url = sourceEntry.Url;
                Unc = sourceEntry.Unc;
                Server = sourceEntry.Server;
                Port = sourceEntry.Port;
                MailboxFolderId = sourceEntry.MailboxFolderId;
                MailboxLogo = sourceEntry.MailboxLogo;
                Group = sourceEntry.Group;
                NamingSchema = sourceEntry.NamingSchema;
                NamingSchemaCounter = sourceEntry.NamingSchemaCounter;
                DefaultScanTargetFolder = sourceEntry.DefaultScanTargetFolder;
                RecipientEmailAddress = sourceEntry.RecipientEmailAddress;
                RootFolder = sourceEntry.RootFolder;
                UseSsl = sourceEntry.UseSsl;
                Status = sourceEntry.Status;
                TagType = sourceEntry.TagType;
                // Rebuilt from this instance's DisplayName instead of being copied from the
                // source.
                DisplayFullPath = @"\Mailbox\" + DisplayName;
                CanBeCleaned = sourceEntry.CanBeCleaned;
                CanBeRead = sourceEntry.CanBeRead;
                CanBeTransfered = sourceEntry.CanBeTransfered;
                CanBeWritten = sourceEntry.CanBeWritten;
                CanTestConnection = sourceEntry.CanTestConnection;
                ShowOverwriteWarning = sourceEntry.ShowOverwriteWarning;
                ManualEntry = sourceEntry.ManualEntry;
                EmailRecipientMode = sourceEntry.EmailRecipientMode;
            }
            return result;
        }

        /// <summary>
        /// For a local mailbox the result is DisplayName, optionally joined with the folder path:
        /// "Archive" and "Invoices" give "Archive\Invoices". Path.Combine returns the second path
        /// alone when it is rooted. For a remote mailbox the result is the folder path, or empty
        /// when no folder is set.
        /// </summary>
        public string ScanTargetFolder()
        {
            string scanTargetFolder = String.Empty;
            if (IsLocal)
            {
                if (DefaultScanTargetFolder == null)
                {
                    scanTargetFolder = DisplayName;
                }
                else
                {
                    scanTargetFolder = System.IO.Path.Combine(DisplayName, DefaultScanTargetFolder.FullPath);
                }
            }
            else
            {
                if (DefaultScanTargetFolder == null)
                {
                    scanTargetFolder = string.Empty;
                }
                else
                {
                    scanTargetFolder = DefaultScanTargetFolder.FullPath;
                }
            }
            return scanTargetFolder;
      }

        /// <summary>
        /// Item1 is the expanded name. Item2 is the widened pattern, or empty when the pattern did
        /// not need to grow. For example, "scan-####" with counter 5 has placeholders at 5 through
        /// 8, a width of 4 and the format "D4", so Item1 is "scan-0005" and Item2 is "".
        /// </summary>
        public static Tuple<string, string> ExpandNamingSchema(string currentSchema, int counter)
        {
            if (currentSchema == null)
            {
                throw new ArgumentNullException("currentSchema");
            }
            
            // The counter's digit count and its formatting both use the current UI culture.
            CultureInfo ci = CultureInfo.CurrentUICulture;
            string placeHolderChar = NumberPlaceholderChar.ToString(CultureInfo.InvariantCulture);
            if (currentSchema.Contains(placeHolderChar))
            {
                    bool resized = false;
                    var oldHoldersFirstIndex = currentSchema.IndexOf(NumberPlaceholderChar);
                    var oldHoldersLastIndex = currentSchema.LastIndexOf(NumberPlaceholderChar);
                    // The width spans everything from the first to the last '#', so in "a#b#" the
                    // width is 3 and the whole "#b#" part is replaced.
                    var oldPlaceHolderCnt = oldHoldersLastIndex - oldHoldersFirstIndex + 1;
                    var counterLenght = counter.ToString(ci).Length;

                    // When the counter has more digits than the width, more '#' characters are
                    // inserted at the first placeholder. "scan-####" with 10000 becomes
                    // "scan-#####", which is returned as Item2 for the caller to keep.
                    if (counterLenght > oldPlaceHolderCnt)
                    {
                        for (int i = 0; i < (counterLenght - oldPlaceHolderCnt); i++)
                        {
                            currentSchema = currentSchema.Insert(oldHoldersFirstIndex, placeHolderChar);
                        }
                        // The suffix now starts after the last '#' of the widened pattern.
                        oldHoldersLastIndex = currentSchema.LastIndexOf(NumberPlaceholderChar);
                        resized = true;
                    }
                

                // The "D" format pads with leading zeros up to the width but never cuts longer
                // numbers.
                return new Tuple<string, string>(String.Format(ci, "{0}{1}{2}", currentSchema.Substring(0, oldHoldersFirstIndex), counter.ToString("D" + oldPlaceHolderCnt.ToString(ci), ci), currentSchema.Substring(oldHoldersLastIndex + 1)), resized ? currentSchema : String.Empty);
            }
            else
            {
                LantavoTracer.TraceInfo(@"The naming schema doesn't contain the placeholder character ""{0}"". Expanding naming schema isn't possible", placeHolderChar);
                // A pattern without '#' is returned unchanged, with an empty Item2.
                return new Tuple<string, string>(currentSchema, String.Empty);
            }
        }

        /// <summary>
        /// Appends a four-digit counter only when no '#' is present: "scan" becomes "scan-####",
        /// and an empty string becomes "-####". Any pattern that already holds a '#' is returned as
        /// it is.
        /// </summary>
        public static string CheckOrCreateValidNamingSchema(string namingSchema)
        {
            if (namingSchema == null)
            {
                throw new ArgumentNullException("namingSchema");
            }

            var placeHolderChar = NumberPlaceholderChar.ToString(CultureInfo.InvariantCulture);
            if (!namingSchema.Contains(placeHolderChar))
            {
                namingSchema += @"-" + (placeHolderChar + placeHolderChar + placeHolderChar + placeHolderChar);
            }
            return namingSchema;
        }

        /// <summary>
        /// The prefix groups mailboxes: a removable device named "USB" gives "1USB" and any other
        /// mailbox named "Archive" gives "2Archive". Devices therefore sort first, and within each
        /// group mailboxes sort by name. A null DisplayName leaves only the digit.
        /// </summary>
        public static string CreateSortKey(LantavoMailboxInfo mailbox)
        {
            if (mailbox == null)
            {
                throw new ArgumentNullException("mailbox");
            }

            return (mailbox.MailboxTypeId == LantavoMailboxInfo.RemovableStorageDeviceMailboxTypeId ? 1 : 2) + (mailbox?.DisplayName ?? string.Empty);
        }

        /// <summary>
        /// DisplayFullPath is not a data member, so it is derived here after DisplayName has been
        /// read.
        /// </summary>
        [OnDeserialized]
        private void OnDeserialized(StreamingContext context)
        {
            DisplayFullPath = CreateDisplayFullPath();
        }

        private string CreateDisplayFullPath()
        {
            return @"\Mailbox\" + DisplayName;
        }

        /// <summary>
        /// Runs before any member is read, on an object the serializer created without running
        /// constructors or field initializers. Members missing from the stream therefore keep these
        /// defaults instead of false.
        /// </summary>
        [OnDeserializing]
        void OnDeserializing(StreamingContext context)
        {
            CanBeCleaned = true;
            CanBeRead = true;
            CanBeTransfered = true;
            CanBeWritten = true;
            CanTestConnection = true;
            ShowOverwriteWarning = true;
            ManualEntry = false;
        }

        public const string CanBeWrittenPropertyName = "CanBeWritten";
        /// <summary>
        /// The initializer gives constructed objects the same true default that OnDeserializing
        /// gives deserialized ones.
        /// </summary>
        private bool _canBeWritten = true;

        [DataMember]
        public bool CanBeWritten
        {
            get { return _canBeWritten; }
            set
            {
                if (_canBeWritten == value)
                {
                    return;
                }
                _canBeWritten = value;
                OnPropertyChanged(CanBeWrittenPropertyName);
            }
        }

        public const string CanBeReadPropertyName = "CanBeRead";
        private bool _canBeRead = true;

        [DataMember]
        public bool CanBeRead
        {
            get { return _canBeRead; }
            set
            {
                if (_canBeRead == value)
                {
                    return;
                }
                _canBeRead = value;
                OnPropertyChanged(CanBeReadPropertyName);
            }
        }

        public const string CanBeCleanedPropertyName = "CanBeCleaned";
        private bool _canBeCleaned = true;

        [DataMember]
        public bool CanBeCleaned
        {
            get { return _canBeCleaned; }
            set
            {
                if (_canBeCleaned == value)
                {
                    return;
                }
                _canBeCleaned = value;
                OnPropertyChanged(CanBeCleanedPropertyName);
            }
        }

        public const string CanBeTransferedPropertyName = "CanBeTransfered";
        private bool _canBeTransfered = true;

        [DataMember]
        public bool CanBeTransfered
        {
            get { return _canBeTransfered; }
            set
            {
                if (_canBeTransfered == value)
                {
                    return;
                }
                _canBeTransfered = value;
                OnPropertyChanged(CanBeTransferedPropertyName);
            }
        }

        public const string CanTestConnectionPropertyName = "CanTestConnection";
        private bool _canTestConnection = true;

        [DataMember]
        public bool CanTestConnection
        {
            get { return _canTestConnection; }
            set
            {
                if (_canTestConnection == value)
                {
                    return;
                }
                _canTestConnection = value;
                OnPropertyChanged(CanTestConnectionPropertyName);
            }
        }

        /// <summary>
        /// Set to None by both value constructors. Copied by CopyContentFrom and compared by both
        /// equality methods.
        /// </summary>
        private LantavoMailboxStatus _status;

        [DataMember]
        public LantavoMailboxStatus Status
        {
            get { return _status; }
            set
            {
                if (value == _status)
                {
                    return;
                }
                _status = value;
                OnPropertyChanged(StatusPropertyName);
            }
        }

        public const string LastValidStatePropertyName = "LastValidState";
        /// <summary>
        /// Not a data member, and neither copied nor compared, so it exists only in memory on this
        /// instance.
        /// </summary>
        private LantavoMailboxConnectionState _lastValidState;
        public LantavoMailboxConnectionState LastValidState
        {
            get { return _lastValidState; }
            set
            {
                if (_lastValidState == value)
                {
                    return;
                }
                _lastValidState = value;
                OnPropertyChanged(LastValidStatePropertyName);
            }
        }

        public const string DisplayFullPathPropertyName = "DisplayFullPath";
        /// <summary>
        /// The setter is private and the property is not serialized. It is set to "\Mailbox\" plus
        /// DisplayName on construction, on copy and after deserialization.
        /// </summary>
        public string DisplayFullPath
        {
            get { return _displayFullPath; }
            private set
            {
                if (_displayFullPath == value)
                {
                    return;
                }
                _displayFullPath = value;
                OnPropertyChanged(DisplayFullPathPropertyName);
            }
        }

        public const string DirectAuthorizationCompletedCallbackUrlPropertyName = "DirectAuthorizationCompletedCallbackUrl";
        /// <summary>
        /// Not a data member, and neither copied nor compared by the methods above.
        /// </summary>
        private Uri _directAuthorizationCompletedCallbackUrl;
        public Uri DirectAuthorizationCompletedCallbackUrl
        {
            get { return _directAuthorizationCompletedCallbackUrl; }
            set
            {
                if (_directAuthorizationCompletedCallbackUrl == value) return;
                _directAuthorizationCompletedCallbackUrl = value;
                OnPropertyChanged(DirectAuthorizationCompletedCallbackUrlPropertyName);
            }
        }

        public const string ShowOverwriteWarningPropertyName = "ShowOverwriteWarning";
        /// <summary>
        /// Defaults to true for constructed objects through this initializer, and for deserialized
        /// streams without the member through OnDeserializing.
        /// </summary>
        private bool _showOverwriteWarning = true;
        [DataMember(IsRequired = false)]
        public bool ShowOverwriteWarning
        {
            get { return _showOverwriteWarning; }
            set
            {
                if (_showOverwriteWarning == value) return;
                _showOverwriteWarning = value;
                OnPropertyChanged(ShowOverwriteWarningPropertyName);
            }
        }

        public const string ManualEntryPropertyName = "ManualEntry";
        /// <summary>
        /// Defaults to false, and OnDeserializing also sets it to false when the stream has no such
        /// member.
        /// </summary>
        private bool _manualEntry;
        [DataMember(IsRequired = false)]
        public bool ManualEntry
        {
            get { return _manualEntry; }
            set
            {
                if (_manualEntry == value) return;
                _manualEntry = value;
                OnPropertyChanged(ManualEntryPropertyName);
            }
        }
    }
}
