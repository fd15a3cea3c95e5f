/*
 * Holds one device's IPv4 and IPv6 network configuration as properties that report their own
 * changes and can be carried by DataContract serialization. Every setter stores its value and
 * raises PropertyChanged only when the value differs, so assigning an equal value is silent. Merge
 * copies all sixteen properties from another instance through those setters, so each changed field
 * announces itself individually. It then raises MergeChangedProperties once, but only if the
 * private ValueEquals found a difference before copying, and its boolean result mirrors that same
 * comparison.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace De.Lantavo.Common.Model
{
    /// <summary>
    /// Contains values for network configuration.
    /// </summary>
    [DataContract]
    public class LantavoNetworkSetting : INotifyPropertyChanged
    {
        #region Members
        /// <summary>
        /// Each name constant holds the same text that nameof produces for its property, and the
        /// setters pass that text to OnPropertyChanged, so listeners can match
        /// PropertyChangedEventArgs.PropertyName against these constants; renaming a property
        /// without its constant breaks that match.
        /// </summary>
        public const string HostNamePropertyName = "HostName";
        private string _hostName;
        public const string MacAddressPropertyName = "MacAddress";
        private string _macAddress;
        public const string IsIpAddressObtainedAutomaticallyPropertyName = "IsIpAddressObtainedAutomatically";
        private bool _isIpAddressObtainedAutomatically;
        public const string IsDnsServerObtainedAutomaticallyPropertyName = "IsDnsServerObtainedAutomatically";
        private bool _isDnsServerObtainedAutomatically;
        public const string IpAddressPropertyName = "IpAddress";
        private string _ipAddress;
        public const string SubnetMaskPropertyName = "SubnetMask";
        private string _subnetMask;
        public const string DefaultGatewayPropertyName = "DefaultGateway";
        private string _defaultGateway;
        public const string DnsServerAddressPropertyName = "DnsServerAddress";
        private string _dnsServerAddress;
        public const string WinsServerAddressPropertyName = "WinsServerAddress";
        private string _winsServerAddress;
        public const string IsIpV6AddressObtainedAutomaticallyPropertyName = "IsIpV6AddressObtainedAutomatically";
        private bool _IsIpV6AddressObtainedAutomatically;
        public const string IsIpV6DnsServerObtainedAutomaticallyPropertyName = "IsIpV6DnsServerObtainedAutomatically";
        private bool _IsIpV6DnsServerObtainedAutomatically;
        public const string IpV6AddressPropertyName = "IpV6Address";
        private string _ipV6Address;
        public const string IpV6SubnetPrefixLengthPropertyName = "IpV6SubnetPrefixLength";
        /// <summary>
        /// Stays at the int default of zero until set; no range is enforced, so any int, including
        /// a negative one, is accepted and compared only by value.
        /// </summary>
        private int _ipV6SubnetPrefixLength;
        public const string IpV6DefaultGatewayPropertyName = "IpV6DefaultGateway";
        private string _ipV6DefaultGateway;
        public const string IpV6DnsServerAddressPropertyName = "IpV6DnsServerAddress";
        private string _ipV6DnsServerAddress;
        public const string IpV6AlternateDnsServerAddressPropertyName = "IpV6AlternateDnsServerAddress";
        private string _ipV6AlternateDnsServerAddress;
        #endregion

        #region Properties
        /// <summary>
        /// Only members marked DataMember are serialized; the events are not members, so handlers
        /// are never carried along with the data.
        /// </summary>
        [DataMember]
        public string HostName
        {
            get => _hostName;
            set
            {
                // String inequality compares content, not references, so assigning an equal string
                // that belongs to another object raises no event; null replacing null is also
                // treated as unchanged.
                if (value != _hostName)
                {
                    _hostName = value;
                    OnPropertyChanged(nameof(HostName));
                }
            }
        }
        [DataMember]
        public string MacAddress
        {
            get => _macAddress;
            set
            {
                if (value != _macAddress)
                {
                    _macAddress = value;
                    OnPropertyChanged(nameof(MacAddress));
                }
            }
        }
        [DataMember]
        public bool IsIpAddressObtainedAutomatically
        {
            get => _isIpAddressObtainedAutomatically;
            set
            {
                if (value != _isIpAddressObtainedAutomatically)
                {
                    _isIpAddressObtainedAutomatically = value;
                    OnPropertyChanged(nameof(IsIpAddressObtainedAutomatically));
                }
            }
        }
        [DataMember]
        public bool IsDnsServerObtainedAutomatically
        {
            get => _isDnsServerObtainedAutomatically;
            set
            {
                if (value != _isDnsServerObtainedAutomatically)
                {
                    _isDnsServerObtainedAutomatically = value;
                    OnPropertyChanged(nameof(IsDnsServerObtainedAutomatically));
                }
            }
        }
        [DataMember]
        public string IpAddress
        {
            get => _ipAddress;
            set
            {
                if (value != _ipAddress)
                {
                    _ipAddress = value;
                    OnPropertyChanged(nameof(IpAddress));
                }
            }
        }
        [DataMember]
        public string SubnetMask
        {
            get => _subnetMask;
            set
            {
                if (value != _subnetMask)
                {
                    _subnetMask = value;
                    OnPropertyChanged(nameof(SubnetMask));
                }
            }
        }
        [DataMember]
        public string DefaultGateway
        {
            get => _defaultGateway;
            set
            {
                if (value != _defaultGateway)
                {
                    _defaultGateway = value;
                    OnPropertyChanged(nameof(DefaultGateway));
                }
            }
        }
        [DataMember]
        public string DnsServerAddress
        {
            get => _dnsServerAddress;
            set
            {
                if (value != _dnsServerAddress)
                {
                    _dnsServerAddress = value;
                    OnPropertyChanged(nameof(DnsServerAddress));
                }
            }
        }
        [DataMember]
        public string WinsServerAddress
        {
            get => _winsServerAddress;
            set
            {
                if (value != _winsServerAddress)
                {
                    _winsServerAddress = value;
                    OnPropertyChanged(nameof(WinsServerAddress));
                }
            }
        }
        /// <summary>
        /// The automatic flags are stored independently of the addresses; setting a flag here
        /// leaves the matching manual address and gateway values untouched.
        /// </summary>
        [DataMember]
        public bool IsIpV6AddressObtainedAutomatically
        {
            get => _IsIpV6AddressObtainedAutomatically;
            set
            {
                if (value != _IsIpV6AddressObtainedAutomatically)
                {
                    _IsIpV6AddressObtainedAutomatically = value;
                    OnPropertyChanged(nameof(IsIpV6AddressObtainedAutomatically));
                }
            }
        }
        [DataMember]
        public bool IsIpV6DnsServerObtainedAutomatically
        {
            get => _IsIpV6DnsServerObtainedAutomatically;
            set
            {
                if (value != _IsIpV6DnsServerObtainedAutomatically)
                {
                    _IsIpV6DnsServerObtainedAutomatically = value;
                    OnPropertyChanged(nameof(IsIpV6DnsServerObtainedAutomatically));
                }
            }
        }
        [DataMember]
        public string IpV6Address
        {
            get => _ipV6Address;
            set
            {
                if (value != _ipV6Address)
                {
                    _ipV6Address = value;
                    OnPropertyChanged(nameof(IpV6Address));
                }
            }
        }
        [DataMember]
        public int IpV6SubnetPrefixLength
        {
            get => _ipV6SubnetPrefixLength;
            set
            {
                if (value != _ipV6SubnetPrefixLength)
                {
                    _ipV6SubnetPrefixLength = value;
                    OnPropertyChanged(nameof(IpV6SubnetPrefixLength));
                }
            }
        }
        [DataMember]
        public string IpV6DefaultGateway
        {
            get => _ipV6DefaultGateway;
            set
            {
                if (value != _ipV6DefaultGateway)
                {
                    _ipV6DefaultGateway = value;
                    OnPropertyChanged(nameof(IpV6DefaultGateway));
                }
            }
        }
        [DataMember]
        public string IpV6DnsServerAddress
        {
            get => _ipV6DnsServerAddress;
            set
            {
                if (value != _ipV6DnsServerAddress)
                {
                    _ipV6DnsServerAddress = value;
                    OnPropertyChanged(nameof(IpV6DnsServerAddress));
                }
            }
        }
        [DataMember]
        public string IpV6AlternateDnsServerAddress
        {
            get => _ipV6AlternateDnsServerAddress;
            set
            {
                if (value != _ipV6AlternateDnsServerAddress)
                {
                    _ipV6AlternateDnsServerAddress = value;
                    OnPropertyChanged(nameof(IpV6AlternateDnsServerAddress));
                }
            }
        }
        #endregion

        #region Methods
        #region Public

        /// <summary>
        /// Returns true when this instance differed from other before the copy, as judged by
        /// ValueEquals, and false otherwise; a null other throws ArgumentNullException before any
        /// field is touched.
        /// </summary>
        public bool Merge(LantavoNetworkSetting other)
        {
            if (other == null)
            {
                throw new ArgumentNullException(nameof(other));
            }

            // The comparison must run before the assignments below, because after copying the two
            // instances always compare equal and the merge could never report a change.
            var handleChange = !ValueEquals(this, other);

            // Each assignment goes through its setter, so listeners receive one PropertyChanged
            // per field that actually differs, in this order, while fields later in the list still
            // hold their old values; for example, if only DefaultGateway and SubnetMask differ,
            // PropertyChanged fires for DefaultGateway, then for SubnetMask, and then
            // MergeChangedProperties fires once.
            DefaultGateway = other.DefaultGateway;
            DnsServerAddress = other.DnsServerAddress;
            HostName = other.HostName;
            IpAddress = other.IpAddress;
            IpV6Address = other.IpV6Address;
            IpV6AlternateDnsServerAddress = other.IpV6AlternateDnsServerAddress;
            IpV6DefaultGateway = other.IpV6DefaultGateway;
            IpV6DnsServerAddress = other.IpV6DnsServerAddress;
            IpV6SubnetPrefixLength = other.IpV6SubnetPrefixLength;
            IsDnsServerObtainedAutomatically = other.IsDnsServerObtainedAutomatically;
            IsIpAddressObtainedAutomatically = other.IsIpAddressObtainedAutomatically;
            IsIpV6AddressObtainedAutomatically = other.IsIpV6AddressObtainedAutomatically;
            IsIpV6DnsServerObtainedAutomatically = other.IsIpV6DnsServerObtainedAutomatically;
            MacAddress = other.MacAddress;
            SubnetMask = other.SubnetMask;
            WinsServerAddress = other.WinsServerAddress;

            // HostName and MacAddress are not part of ValueEquals, so a merge that changes only
            // those two still raises their PropertyChanged events but skips this notification and
            // returns false.
            if (handleChange)
            {
                OnMergeChangedProperties();
            }

            return handleChange;
        }
        #endregion

        #region Private
        /// <summary>
        /// Compares the fourteen configuration fields of two settings; string fields use ordinal,
        /// case-sensitive comparison, so values that differ only in letter case count as different.
        /// </summary>
        private static bool ValueEquals(LantavoNetworkSetting setting1, LantavoNetworkSetting setting2)
        {
            // This check also covers both arguments being null, which counts as equal.
            if (ReferenceEquals(setting1, setting2))
            {
                return true;
            }
            if (setting1 == null || setting2 == null)
            {
                return false;
            }

            // The && chain stops at the first mismatch, so the order of the fields only affects
            // how much is evaluated, never the result.
            bool equal = (setting1.IsIpAddressObtainedAutomatically == setting2.IsIpAddressObtainedAutomatically)
                && (setting1.IsDnsServerObtainedAutomatically == setting2.IsDnsServerObtainedAutomatically)
                && string.Equals(setting1.IpAddress, setting2.IpAddress, StringComparison.Ordinal)
                && string.Equals(setting1.SubnetMask, setting2.SubnetMask, StringComparison.Ordinal)
                && string.Equals(setting1.DefaultGateway, setting2.DefaultGateway, StringComparison.Ordinal)
                && string.Equals(setting1.DnsServerAddress, setting2.DnsServerAddress, StringComparison.Ordinal)
                && string.Equals(setting1.WinsServerAddress, setting2.WinsServerAddress, StringComparison.Ordinal)
                && (setting1.IsIpV6AddressObtainedAutomatically== setting2.IsIpV6AddressObtainedAutomatically)
                && (setting1.IsIpV6DnsServerObtainedAutomatically == setting2.IsIpV6DnsServerObtainedAutomatically)
                && string.Equals(setting1.IpV6Address, setting2.IpV6Address, StringComparison.Ordinal)
                && string.Equals(setting1.IpV6DefaultGateway, setting2.IpV6DefaultGateway, StringComparison.Ordinal)
                && (setting1.IpV6SubnetPrefixLength == setting2.IpV6SubnetPrefixLength)
                && string.Equals(setting1.IpV6DnsServerAddress, setting2.IpV6DnsServerAddress, StringComparison.Ordinal)
                && string.Equals(setting1.IpV6AlternateDnsServerAddress, setting2.IpV6AlternateDnsServerAddress, StringComparison.Ordinal);
            return equal;
        }
        #endregion
        #endregion


        #region Events
        /// <summary>
        /// Raised at most once per Merge, after all of its per-property PropertyChanged
        /// notifications, and only when that merge found a difference.
        /// </summary>
        public event EventHandler<EventArgs> MergeChangedProperties;

        /// <summary>
        /// Protected, so a derived class can signal a merged change itself; within this class Merge
        /// is its only caller.
        /// </summary>
        protected void OnMergeChangedProperties()
        {
            MergeChangedProperties.Raise(this, EventArgs.Empty);
        }
        #endregion

        #region INotifyPropertyChanged implementation.

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Every setter calls this after its backing field has been updated, so a handler that
        /// reads the property back sees the new value.
        /// </summary>
        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged.Raise(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }
}
