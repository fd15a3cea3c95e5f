using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace De.Lantavo.Common.Model
{
    /// <summary>
    /// How the system talks SNMP to its devices: the community for SNMP v1/v2c and the SNMP v3
    /// user with its authentication and privacy protocols and passwords. Each setter raises
    /// PropertyChanged only on a real change; Merge goes through the setters.
    /// </summary>
    [DataContract]
    public class LantavoSnmpSetting : INotifyPropertyChanged
    {
        /// <summary>
        /// The community used by default.
        /// </summary>
        private const string DEFAULT_COMMUNITY = "public";

        public const string CommunityPropertyName = "Community";
        public const string UserNamePropertyName = "UserName";
        public const string AuthenticationProtocolPropertyName = "AuthenticationProtocol";
        public const string AuthenticationPasswordPropertyName = "AuthenticationPassword";
        public const string PrivacyProtocolPropertyName = "PrivacyProtocol";
        public const string PrivacyPasswordPropertyName = "PrivacyPassword";

        private string _community;
        private string _userName;
        private LantavoSnmpUserAuthenticationProtocol _authenticationProtocol;
        private string _authenticationPassword;
        private LantavoSnmpUserPrivacyProtocol _privacyProtocol;
        private string _privacyPassword;

        public event PropertyChangedEventHandler PropertyChanged;

        public LantavoSnmpSetting()
        {
            _community = DEFAULT_COMMUNITY;
            _userName = string.Empty;
            _authenticationProtocol = LantavoSnmpUserAuthenticationProtocol.None;
            _authenticationPassword = string.Empty;
            _privacyProtocol = LantavoSnmpUserPrivacyProtocol.None;
            _privacyPassword = string.Empty;
        }

        /// <summary>
        /// Gets or sets the community (SNMP v1/v2c).
        /// </summary>
        [DataMember]
        public string Community
        {
            get { return _community; }
            set
            {
                if (value == _community) return;
                _community = value;
                OnPropertyChanged(CommunityPropertyName);
            }
        }

        /// <summary>
        /// Gets or sets the SNMP v3 user name.
        /// </summary>
        [DataMember]
        public string UserName
        {
            get { return _userName; }
            set
            {
                if (value == _userName) return;
                _userName = value;
                OnPropertyChanged(UserNamePropertyName);
            }
        }

        /// <summary>
        /// Gets or sets the SNMP v3 authentication protocol of the user.
        /// </summary>
        [DataMember]
        public LantavoSnmpUserAuthenticationProtocol AuthenticationProtocol
        {
            get { return _authenticationProtocol; }
            set
            {
                if (value == _authenticationProtocol) return;
                _authenticationProtocol = value;
                OnPropertyChanged(AuthenticationProtocolPropertyName);
            }
        }

        /// <summary>
        /// Gets or sets the SNMP v3 authentication password of the user.
        /// </summary>
        [DataMember]
        public string AuthenticationPassword
        {
            get { return _authenticationPassword; }
            set
            {
                if (value == _authenticationPassword) return;
                _authenticationPassword = value;
                OnPropertyChanged(AuthenticationPasswordPropertyName);
            }
        }

        /// <summary>
        /// Gets or sets the SNMP v3 privacy (encryption) protocol of the user.
        /// </summary>
        [DataMember]
        public LantavoSnmpUserPrivacyProtocol PrivacyProtocol
        {
            get { return _privacyProtocol; }
            set
            {
                if (value == _privacyProtocol) return;
                _privacyProtocol = value;
                OnPropertyChanged(PrivacyProtocolPropertyName);
            }
        }

        /// <summary>
        /// Gets or sets the SNMP v3 privacy password of the user.
        /// </summary>
        [DataMember]
        public string PrivacyPassword
        {
            get { return _privacyPassword; }
            set
            {
                if (value == _privacyPassword) return;
                _privacyPassword = value;
                OnPropertyChanged(PrivacyPasswordPropertyName);
            }
        }

        /// <summary>
        /// Copies all values of another instance into this instance.
        /// </summary>
        /// <exception cref="ArgumentNullException"><paramref name="other"/> is <c>null</c>.</exception>
        public void Merge(LantavoSnmpSetting other)
        {
            if (other == null)
            {
                throw new ArgumentNullException(nameof(other));
            }
            Community = other.Community;
            UserName = other.UserName;
            AuthenticationProtocol = other.AuthenticationProtocol;
            AuthenticationPassword = other.AuthenticationPassword;
            PrivacyProtocol = other.PrivacyProtocol;
            PrivacyPassword = other.PrivacyPassword;
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            LantavoNewToolsPortable.Raise(PropertyChanged, this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
