/*
 * Holds the directory server settings for one domain on top of the inherited secure user setting:
 * server name, polling interval, SSL usage, container, and two string maps for group-to-role and
 * attribute-to-property names. Scalar setters raise PropertyChanged through the inherited
 * OnPropertyChanged only on a real change. The two maps each keep one instance and report in-place
 * changes through their own events. Create builds and initializes an instance, while
 * MergeOrInitialize either copies another setting in or resets to defaults, and then always hands
 * over to the base class.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Runtime.Serialization;

namespace De.Lantavo.Common
{
    [DataContract]
    public class LantavoDomainSetting : LantavoSecureUserSetting, INotifyPropertyChanged
    {
        const LantavoSslUsage SSL_USAGE_DEFAULT = LantavoSslUsage.NoSsl;

        private int _serverPollingInterval;

        private string _serverName;

        private LantavoSslUsage _sslUsage;

        private string _container;

        #region Constructors and Destructors

        /// <summary>
        /// The constructor is protected, so outside code gets instances through Create, which also
        /// runs Initialize on them.
        /// </summary>
        protected LantavoDomainSetting()
        {
        }

        public static LantavoDomainSetting Create()
        {
            var instance = new LantavoDomainSetting();
            instance.Initialize();
            return instance;
        }

        /// <summary>
        /// DataContractSerializer builds objects without running constructors or initializers, so a
        /// missing SslUsage element leaves the zero value. This hook runs after all members are
        /// read and replaces that value.
        /// </summary>
        [OnDeserialized]
        private void OnDeserialized(StreamingContext context)
        {
            // DataContract: set SslUsage to SSL_USAGE_DEFAULT if it was not set (zero)
            if (this.SslUsage == default(LantavoSslUsage))
            {
                this.SslUsage = SSL_USAGE_DEFAULT;
            }
        }
        #endregion
        #region Public Properties

        [DataMember]
        public int ServerPollingInterval
        {
            get
            {
                return this._serverPollingInterval;
            }

            set
            {
                if (this._serverPollingInterval != value)
                {
                    this._serverPollingInterval = value;
                    this.OnPropertyChanged("ServerPollingInterval");
                }
            }
        }

        [DataMember]
        public string ServerName
        {
            get
            {
                return this._serverName;
            }

            set
            {
                // String != compares by value, so only a different text raises PropertyChanged.
                if (this._serverName != value)
                {
                    this._serverName = value;
                    this.OnPropertyChanged("ServerName");
                }
            }
        }

        /// <summary>
        /// Gets or sets the Ssl usage for
        /// - LDAP/directory: connection on port LantavoConstants.DEFAULT_DIRECTORY_PORT or LantavoConstants.DEFAULT_SSL_DIRECTORY_PORT
        /// - MessageService: secure binding vs. normal binding
        /// - ServiceDiscovery: "net.tcp://"->"net.tcps://" if using SSL
        /// </summary>
        /// <value>
        /// The Ssl usage enum value.
        /// NoSsl: No SSL.
        /// EncryptMessage: Encrypt the credentials with a asymetric key.
        /// </value>
        [DataMember(IsRequired = false)]
        public LantavoSslUsage SslUsage
        {
            get
            {
                return this._sslUsage;
            }

            set
            {
                if (this._sslUsage != value)
                {
                    this._sslUsage = value;
                    this.OnPropertyChanged("SslUsage");
                }
            }
        }

        [DataMember]
        public string Container
        {
            get
            {
                return this._container;
            }

            set
            {
                if (this._container != value)
                {
                    this._container = value;
                    this.OnPropertyChanged("Container");
                }
            }
        }

        /// <summary>
        /// CollectionDataContract with ItemName Item gives the map entries a fixed element name in
        /// serialized data.
        /// </summary>
        [CollectionDataContract(ItemName = "Item")]
        public class LantavoStringToStringDictionary : Dictionary<string, string>
        {
        }

        /// <summary>
        /// Gets the group to role mapping.
        /// </summary>
        /// <value>
        /// The mapping of an active directory group to a named LantavoPrincipal Role.
        /// </value>
        [DataMember(Name = "GroupToRoles")]
        public LantavoStringToStringDictionary GroupToRoleDictionary { get; private set; } = new LantavoStringToStringDictionary();

        /// <summary>
        /// Both maps have private setters, so their instances are never swapped from outside. The
        /// serialized names GroupToRoles and AttributeToProperties are the names stored data must
        /// use.
        /// </summary>
        [DataMember(Name = "AttributeToProperties")]
        public LantavoStringToStringDictionary AttributeToPropertyDictionary { get; private set; } = new LantavoStringToStringDictionary();
        #endregion

        #region Public Methods

        /// <summary>
        /// Determines whether this instance is active.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if this instance is active; otherwise, <c>false</c>.
        /// </returns>
        public bool IsActive()
        {
            // Being active needs only a non-blank ServerName. This is weaker than IsValid, which
            // also needs a Container and passing base checks.
            return !string.IsNullOrWhiteSpace(this.ServerName);
        }

        public void ClearGroupToRoleDictionary()
        {
            // The event is raised only when something was actually removed; clearing an empty map
            // is silent.
            if (this.GroupToRoleDictionary.Count > 0)
            {
                this.GroupToRoleDictionary.Clear();
                this.OnGroupToRoleDictionaryChanged();
            }
        }

        public void ClearAttributeToPropertyDictionary()
        {
            if (this.AttributeToPropertyDictionary.Count > 0)
            {
                this.AttributeToPropertyDictionary.Clear();
                this.OnAttributeToPropertyDictionaryChanged();
            }
        }

        public bool MergeGroupToRoleDictionary(Dictionary<string, string> other)
        {
            // Compares keys and values by string equality first, so merging an identical map
            // changes nothing, raises no event and returns false. The return value tells callers
            // whether the map was touched.
            if (!LantavoNewToolsPortable.DictionariesAreEqual(this.GroupToRoleDictionary, other, (v1, v2) => v1 == v2))
            {
                // How keys present on only one side are treated is decided by MergeDictionaries;
                // the change event fires once, after the whole merge.
                LantavoNewToolsPortable.MergeDictionaries(this.GroupToRoleDictionary, other, (v1, v2) => v1 == v2);
                this.OnGroupToRoleDictionaryChanged();
                return true;
            }
            return false;
        }

        public bool MergeAttributeToPropertyDictionary(Dictionary<string, string> other)
        {
            // Same flow as the group map, applied to the attribute-to-property map.
            if (!LantavoNewToolsPortable.DictionariesAreEqual(this.AttributeToPropertyDictionary, other, (v1, v2) => v1 == v2))
            {
                LantavoNewToolsPortable.MergeDictionaries(this.AttributeToPropertyDictionary, other, (v1, v2) => v1 == v2);
                this.OnAttributeToPropertyDictionaryChanged();
                return true;
            }
            return false;
        }

        public void MergeOrInitialize(LantavoDomainSetting other)
        {
            if (other != null)
            {
                // Each assignment goes through its setter, so PropertyChanged fires only for
                // values that really differ from those in other.
                this.ServerPollingInterval = other.ServerPollingInterval;
                this.ServerName = other.ServerName;
                this.SslUsage = other.SslUsage;
                this.Container = other.Container;

                this.MergeGroupToRoleDictionary(other.GroupToRoleDictionary);
                this.MergeAttributeToPropertyDictionary(other.AttributeToPropertyDictionary);
            }
            else
            {
                // A null source resets this instance to its defaults instead of leaving it
                // untouched.
                this.InitializeInternal();
            }
            // Runs in both branches and passes other even when it is null, so the base-class part
            // is handled in both cases.
            base.MergeOrInitialize(other);
        }

        public event EventHandler<EventArgs> GroupToRoleDictionaryChanged;

        protected virtual void OnGroupToRoleDictionaryChanged()
        {
            // Listeners get EventArgs.Empty and must read the map itself to see what changed.
            this.GroupToRoleDictionaryChanged?.Invoke(this, EventArgs.Empty);
        }

        public event EventHandler<EventArgs> AttributeToPropertyDictionaryChanged;

        protected virtual void OnAttributeToPropertyDictionaryChanged()
        {
            this.AttributeToPropertyDictionaryChanged?.Invoke(this, EventArgs.Empty);
        }

        #endregion

        #region LantavoSecureUserSetting
        public override bool IsValid()
        {
            return
                base.IsValid()
                && (!string.IsNullOrWhiteSpace(this.ServerName))
                && (!string.IsNullOrWhiteSpace(this.Container));
        }

        public override string ToString()
        {
            return
                string.Format(CultureInfo.InvariantCulture,
                    "ServerName='{0}', SslUsage={1}, Container='{2}', ServerPollingInterval={3}, ",
                    this.ServerName, this.SslUsage, this.Container, this.ServerPollingInterval)
                + base.ToString();
        }

        protected override void InitializeInternal()
        {
            // The defaults mirror the merged fields one to one. The maps are cleared in place
            // without raising their change events, unlike the Clear methods above.
            this.ServerPollingInterval = 0;
            this.ServerName = string.Empty;
            this.SslUsage = LantavoSslUsage.NoSsl;
            this.Container = string.Empty;
            this.GroupToRoleDictionary.Clear();
            this.AttributeToPropertyDictionary.Clear();
            base.InitializeInternal();
        }
        #endregion
    }
}
