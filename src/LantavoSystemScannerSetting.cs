/*
 * Holds the settings for one system scanner as a data contract that reports its changes: whether
 * the start button is enabled, the scan speed, and the current scanner's id, firmware version and
 * serial number. Every setter stores a value and raises PropertyChanged only when the new value
 * differs from the stored one, so bound listeners see one event per real change. Merge pushes all
 * five values from another instance through those same setters, so after a merge only the
 * properties that actually differed have notified. DataContractSerializer skips field initializers
 * when it creates instances, so the true, Normal and -1 defaults apply only to instances built
 * with new.
 */
namespace De.Lantavo.Common
{
    using System;
    using System.ComponentModel;
    using System.Runtime.Serialization;

    /// <summary>
    /// Represents the setting how a given system scanner should behave.
    /// </summary>
    [DataContract]
    public class LantavoSystemScannerSetting : INotifyPropertyChanged
    {              
        /// <summary>
        /// Whether the start scanning button is to be enabled.
        /// </summary>
        private bool _startButtonEnabled = true;

        /// <summary>
        /// The property name of the <see cref="StartButtonEnabled"/> property.
        /// </summary>
        public const string StartButtonEnabledPropertyName = "StartButtonEnabled";
                                                
        /// <summary>
        /// Whether the start scanning button is to be enabled.
        /// </summary>
        [DataMember]
        public bool StartButtonEnabled
        {
            get { return _startButtonEnabled; }
            set
            {
                // The inequality check keeps repeated assignments of the same flag silent, which
                // matters for Merge and for two-way bindings that write back what they read.
                if (value != _startButtonEnabled)
                {
                    _startButtonEnabled = value;
                    this.OnPropertyChanged(StartButtonEnabledPropertyName);
                }
            }
        }
             
        /// <summary>
        /// The scan speed to use.
        /// </summary>
        private LantavoScanSpeed _scanSpeed = LantavoScanSpeed.Normal;

        /// <summary>
        /// The property name of the <see cref="ScanSpeed"/> property.
        /// </summary>        
        public const string ScanSpeedPropertyName = "ScanSpeed";

        /// <summary>
        /// The scan speed to use.
        /// </summary>
        [DataMember]
        public LantavoScanSpeed ScanSpeed
        {
            get { return _scanSpeed; }
            set
            {
                // Enum values compare by their underlying number, so only a different speed raises
                // a notification.
                if (value != _scanSpeed)
                {
                    _scanSpeed = value;
                    this.OnPropertyChanged(ScanSpeedPropertyName);
                }
            }
        }

        /// <summary>
        /// The ID of the scanner currently in use (if available). If not available, -1.
        /// </summary>
        private int _currentScannerId = -1;

        /// <summary>
        /// The property name of the <see cref="CurrentScannerId"/> property.
        /// </summary>        
        public const string CurrentScannerIdPropertyName = "CurrentScannerId";

        /// <summary>
        /// The ID of the scanner currently in use (if available). If not available, -1.
        /// </summary>
        [DataMember]
        public int CurrentScannerId
        {
            get { return _currentScannerId; }
            set
            {
                // The comparison is numeric, so assigning the current id again raises nothing.
                if (value != _currentScannerId)
                {
                    _currentScannerId = value;
                    this.OnPropertyChanged(CurrentScannerIdPropertyName);
                }
            }
        }

        /// <summary>
        /// The firmware version of the scanner in question (if known).
        /// </summary>
        private string _currentScannerFirmwareVersion;

        /// <summary>
        /// The property name of the <see cref="CurrentScannerFirmwareVersion"/> property.
        /// </summary>        
        public const string CurrentScannerFirmwareVersionPropertyName = "CurrentScannerFirmwareVersion";

        /// <summary>
        /// The firmware version of the current scanner in question (if known).
        /// </summary>
        [DataMember]
        public string CurrentScannerFirmwareVersion
        {
            get { return _currentScannerFirmwareVersion; }
            set
            {
                // String inequality compares contents ordinally, not references. An equal string
                // from another instance therefore does not notify, while a change from null to an
                // empty string does.
                if (value != _currentScannerFirmwareVersion)
                {
                    _currentScannerFirmwareVersion = value;
                    this.OnPropertyChanged(CurrentScannerFirmwareVersionPropertyName);
                }
            }
        }

        /// <summary>
        /// The serial number of the current scanner in question (if known).
        /// </summary>
        private string _currentScannerSerialNumber;

        /// <summary>
        /// The property name of the <see cref="CurrentScannerSerialNumber"/> property.
        /// </summary>        
        public const string CurrentScannerSerialNumberPropertyName = "CurrentScannerSerialNumber";

        /// <summary>
        /// The serial number of the current scanner in question (if known).
        /// </summary>
        [DataMember]
        public string CurrentScannerSerialNumber
        {
            get { return _currentScannerSerialNumber; }
            set
            {
                // Same content comparison as the firmware version; null replaced by null stays
                // silent.
                if (value != _currentScannerSerialNumber)
                {
                    _currentScannerSerialNumber = value;
                    this.OnPropertyChanged(CurrentScannerSerialNumberPropertyName);
                }
            }
        }

        /// <summary>
        /// Merges this instance such that it has the values of <paramref name="other"/>.
        /// </summary>
        /// <param name="other">The object to merge this instance with.</param>
        /// <exception cref="ArgumentNullException"><paramref name="other"/> is a null reference.</exception>
        public void Merge(LantavoSystemScannerSetting other)
        {
            // The null check runs before any assignment, so a failed call leaves this instance and
            // its listeners untouched.
            if (other == null)
            {
                throw new ArgumentNullException(nameof(other));
            }

            // Each assignment goes through the property setter, so listeners receive up to five
            // events in this order, one per value that differs. They can observe a partly merged
            // state between those events.
            this.StartButtonEnabled = other.StartButtonEnabled;
            this.ScanSpeed = other.ScanSpeed;

            this.CurrentScannerId = other.CurrentScannerId;
            this.CurrentScannerFirmwareVersion = other.CurrentScannerFirmwareVersion;
            this.CurrentScannerSerialNumber = other.CurrentScannerSerialNumber;
        }

        /// <summary>
        /// Occurs when the value of a property of this setting has
        /// been changed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the event <see cref="PropertyChanged"/> with the argument <paramref name="e"/>.
        /// </summary>
        /// <param name="e">The property-changed event arguments to pass to <see cref="PropertyChanged"/>.</param>
        protected virtual void OnPropertyChanged(PropertyChangedEventArgs e)
        {            
            // Setters come through this virtual overload by way of the string overload, so
            // overriding this method intercepts their notifications.
            this.PropertyChanged.Raise(this, e);
        }

        /// <summary>
        /// Raises the event <see cref="PropertyChanged"/> for the specified property
        /// <paramref name="propertyName"/>.
        /// </summary>
        /// <param name="propertyName">The property name of the property raising the event of being changed.</param>
        protected void OnPropertyChanged(string propertyName)
        {            
            // A new event-args object is created for every notification and carries the
            // property-name constant declared next to each property.
            this.OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
        }
    }
}
