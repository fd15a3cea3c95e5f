/*
 * Holds a dealer's contact details for a machine as a data contract whose property setters raise
 * PropertyChanged only when the stored value actually differs. Each setter passes its matching
 * name constant to OnPropertyChanged, which hands the sender and event arguments to
 * LantavoNewToolsPortable.Raise. Merge copies every property from another instance through those same
 * setters, so listeners are told about each field that changes. The constructor starts the string
 * fields empty, while the URL and logo stay null.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace De.Lantavo.Common.Model
{
    [DataContract]
    public class ScpDealerInfoSetting : INotifyPropertyChanged
    {
        /// <summary>
        /// Listeners can compare PropertyChangedEventArgs.PropertyName against these constants,
        /// since the setters raise exactly these strings.
        /// </summary>
        public const string NamePropertyName = "Name";
        private string _name;

        public const string SuppliesNumberPropertyName = "SuppliesNumber";
        private string _suppliesNumber;

        public const string ServiceNumberPropertyName = "ServiceNumber";
        private string _serviceNumber;

        public const string WebsiteNamePropertyName = "WebsiteName";
        private string _websiteName;

        public const string WebsiteUrlPropertyName = "WebsiteUrl";
        private Uri _websiteUrl;

        public const string CustomerNamePropertyName = "CustomerName";
        private string _customerName;

        public const string DealerLogoDataPropertyName = "DealerLogoData";
        private byte[] _dealerLogoData;

        public const string MachineLocationPropertyName = "MachineLocation";
        private string _machineLocation;

        #region Properties
        [DataMember]
        public string Name
        {
            get { return _name; }
            set
            {
                // String inequality compares contents, so assigning an equal string is silent, but
                // null and empty differ: setting the initial empty name to null raises an event.
                if (value != _name)
                {
                    _name = value;
                    OnPropertyChanged(NamePropertyName);
                }
            }
        }

        [DataMember]
        public string SuppliesNumber
        {
            get { return _suppliesNumber; }
            set
            {
                if (value != _suppliesNumber)
                {
                    _suppliesNumber = value;
                    OnPropertyChanged(SuppliesNumberPropertyName);
                }
            }
        }

        [DataMember]
        public string ServiceNumber
        {
            get { return _serviceNumber; }
            set
            {
                if (value != _serviceNumber)
                {
                    _serviceNumber = value;
                    OnPropertyChanged(ServiceNumberPropertyName);
                }
            }
        }

        [DataMember]
        public string WebsiteName
        {
            get { return _websiteName; }
            set
            {
                if (value != _websiteName)
                {
                    _websiteName = value;
                    OnPropertyChanged(WebsiteNamePropertyName);
                }
            }
        }

        [DataMember]
        public Uri WebsiteUrl
        {
            get { return _websiteUrl; }
            set
            {
                // Uri overloads the inequality operator to compare addresses, so assigning an
                // equal but distinct Uri instance raises no event.
                if (value != _websiteUrl)
                {
                    _websiteUrl = value;
                    OnPropertyChanged(WebsiteUrlPropertyName);
                }
            }
        }

        [DataMember]
        public string CustomerName
        {
            get { return _customerName; }
            set
            {
                if (value != _customerName)
                {
                    _customerName = value;
                    OnPropertyChanged(CustomerNamePropertyName);
                }
            }
        }

        [DataMember]
        public byte[] DealerLogoData
        {
            get { return _dealerLogoData; }
            set
            {
                // Arrays compare by reference here, so a new array with identical bytes counts as
                // a change and raises the event, while editing the stored array in place raises
                // nothing.
                if (value != _dealerLogoData)
                {
                    _dealerLogoData = value;
                    OnPropertyChanged(DealerLogoDataPropertyName);
                }
            }
        }

        [DataMember]
        public string MachineLocation
        {
            get { return _machineLocation; }
            set
            {
                if (value != _machineLocation)
                {
                    _machineLocation = value;
                    OnPropertyChanged(MachineLocationPropertyName);
                }
            }
        }
        #endregion

        /// <summary>
        /// WebsiteUrl and DealerLogoData are left null, so readers must handle null for those two.
        /// DataContractSerializer does not run constructors when deserializing, so members absent
        /// from the payload stay null there too.
        /// </summary>
        public ScpDealerInfoSetting()
        {
            _name = string.Empty;
            _customerName = string.Empty;
            _serviceNumber = string.Empty;
            _suppliesNumber = string.Empty;
            _websiteName = string.Empty;
            _machineLocation = string.Empty;
        }

        #region Events
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The setters call the string overload below, which goes through this virtual method, so
        /// overriding it intercepts property-change notifications.
        /// </summary>
        protected virtual void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            LantavoNewToolsPortable.Raise(PropertyChanged, this, e);
        }

        protected void OnPropertyChanged(string propertyName)
        {
            OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
        }
        #endregion

        /// <summary>
        /// Values are applied one at a time, so a listener reacting to an early event sees a partly
        /// merged object. The logo array is shared with other rather than duplicated, so later
        /// edits to its bytes affect both instances.
        /// </summary>
        public void Merge(ScpDealerInfoSetting other)
        {
            // Rejecting null up front keeps Merge from changing some fields and then failing
            // partway through.
            if (other == null)
            {
                throw new ArgumentNullException(nameof(other));
            }
            
            Name = other.Name;
            SuppliesNumber = other.SuppliesNumber;
            ServiceNumber = other.ServiceNumber;
            WebsiteName = other.WebsiteName;
            WebsiteUrl = other.WebsiteUrl;
            CustomerName = other.CustomerName;
            DealerLogoData = other.DealerLogoData;
            MachineLocation = other.MachineLocation;
        }
    }
}
