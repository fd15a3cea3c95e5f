/*
 * Holds printer driver options (PostScript use, a unit string, whether multiple requests are
 * allowed, whether Windows page accounting is skipped, and two optional port numbers) as
 * data-contract members that raise PropertyChanged. Every setter compares the new value with its
 * backing field and calls OnPropertyChanged only on a real change, so listeners get one
 * notification per actual change. The constructor seeds the four non-port fields from private
 * constants and leaves both port numbers null. Merge pushes another instance's values through the
 * same setters, so it notifies only for the properties that differ.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace De.Lantavo.Common
{
    /// <inheritdoc />
    [DataContract]
    public class LantavoWpdSetting : INotifyPropertyChanged
    {
        /// <inheritdoc />
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The (zero-value) unit for all printer driver port numbers.
        /// </summary>
        private static readonly string UNIT = string.Empty;

        /// <summary>
        /// The value whether PostScript is enabled by default.
        /// </summary>
        private const bool POSTSCRIPT_ENABLED = false;

        /// <summary>
        /// The value whether multiple requests are allowed by default.
        /// </summary>
        private const bool MULTIPLE_REQUESTS_ALLOWED = true;

        /// <summary>
        /// The value whether Windows, after the job is finished,
        /// reports the number of printed pages by default.
        /// </summary>
        private const bool NO_REQUIRED_ACCOUNTING_FROM_WINDOWS = false;

        /// <summary>
        /// The string containing the property name of <see cref="PostscriptEnabled"/>.
        /// </summary>
        public const string PostscriptEnabledPropertyName = "PostscriptEnabled";

        /// <summary>
        /// Gets or sets the value whether to use PostScript to communicate with printers.
        /// </summary>
        [DataMember]
        public bool PostscriptEnabled
        {
            get { return _postscriptEnabled; }
            set
            {
                // Returning early on an equal value stops repeated assignments, such as those
                // Merge makes, from raising PropertyChanged. The event is raised only after the
                // field holds the new value, so a handler that reads the property sees the update.
                if (value == _postscriptEnabled) return;
                _postscriptEnabled = value;
                OnPropertyChanged(PostscriptEnabledPropertyName);
            }
        }
        /// <summary>
        /// The value represents the <see cref="PostscriptEnabled"/>.
        /// </summary>
        private bool _postscriptEnabled;

        /// <summary>
        /// The string containing the property name of <see cref="Unit"/>.
        /// </summary>
        public const string UnitPropertyName = "Unit";

        /// <summary>
        /// Gets or sets the unit for this instance.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames",
            MessageId = "unit", Justification = "The term 'unit' is acceptable in this context.")]
        [DataMember]
        public string Unit
        {
            get { return _unit; }
            set
            {
                // String == compares content, so assigning an equal but separate string instance
                // raises no event; null compared with null also counts as no change.
                if (value == _unit) return;
                _unit = value;
                OnPropertyChanged(UnitPropertyName);
            }
        }
        /// <summary>
        /// The value represents the <see cref="Unit"/>.
        /// </summary>
        private string _unit;

        /// <summary>
        /// The string containing the property name of <see cref="MultipleRequestsAllowed"/>.
        /// </summary>
        public const string MultipleRequestsAllowedPropertyName = "MultipleRequestsAllowed";

        /// <summary>
        /// Gets or sets the value whether multiple requests are allowed for the same address data.
        /// </summary>
        [DataMember]
        public bool MultipleRequestsAllowed
        {
            get { return _multipleRequestsAllowed; }
            set
            {
                // The default constant makes this true on a new instance, so the first assignment
                // of true raises nothing.
                if (value == _multipleRequestsAllowed) return;
                _multipleRequestsAllowed = value;
                OnPropertyChanged(MultipleRequestsAllowedPropertyName);
            }
        }
        /// <summary>
        /// The value represents the <see cref="MultipleRequestsAllowed"/>.
        /// </summary>
        private bool _multipleRequestsAllowed;

        /// <summary>
        /// The string containing the property name of <see cref="NoRequiredAccountingFromWindows"/>.
        /// </summary>
        public const string NoRequiredAccountingFromWindowsPropertyName = "NoRequiredAccountingFromWindows";

        /// <summary>
        /// Gets or sets the value whether Windows, after the job is finished,
        /// will not report the number of printed pages.
        /// </summary>
        [DataMember]
        public bool NoRequiredAccountingFromWindows
        {
            get { return _noRequiredAccountingFromWindows; }
            set
            {
                // The meaning is negative: true says the page count from Windows is not required.
                // The constructor starts it at false through its constant.
                if (value == _noRequiredAccountingFromWindows) return;
                _noRequiredAccountingFromWindows = value;
                OnPropertyChanged(NoRequiredAccountingFromWindowsPropertyName);
            }
        }
        /// <summary>
        /// The value represents the <see cref="NoRequiredAccountingFromWindows"/>.
        /// </summary>
        private bool _noRequiredAccountingFromWindows;

        /// <summary>
        /// The string containing the property name of <see cref="LprPrinterDriverPortNumber"/>.
        /// </summary>
        public const string LprPrinterDriverPortNumberPropertyName = "LprPrinterDriverPortNumber";

        /// <summary>
        /// Gets or sets the number of the TCP/IP LPR port.
        /// </summary>
        [DataMember(IsRequired = false)]
        public int? LprPrinterDriverPortNumber
        {
            get { return _lprPrinterDriverPortNumber; }
            set
            {
                // The comparison on int? is lifted: two nulls are equal and return early, while
                // null against any number differs. So setting a port from 515 back to null does
                // raise PropertyChanged.
                if (value == _lprPrinterDriverPortNumber) return;
                _lprPrinterDriverPortNumber = value;
                OnPropertyChanged(LprPrinterDriverPortNumberPropertyName);
            }
        }
        /// <summary>
        /// The value represents the <see cref="LprPrinterDriverPortNumber"/>.
        /// </summary>
        private int? _lprPrinterDriverPortNumber;

        /// <summary>
        /// The string containing the property name of <see cref="WindowsPrinterDriverPortNumber"/>.
        /// </summary>
        public const string WindowsPrinterDriverPortNumberPropertyName = "WindowsPrinterDriverPortNumber";

        /// <summary>
        /// Gets or sets the number of the Windows port.
        /// </summary>
        [DataMember(IsRequired = false)]
        public int? WindowsPrinterDriverPortNumber
        {
            get { return _windowsPrinterDriverPortNumber; }
            set
            {
                // Same nullable rule as the LPR port. After construction this is null, because the
                // constructor never assigns it.
                if (value == _windowsPrinterDriverPortNumber) return;
                _windowsPrinterDriverPortNumber = value;
                OnPropertyChanged(WindowsPrinterDriverPortNumberPropertyName);
            }
        }
        /// <summary>
        /// The value represents the <see cref="WindowsPrinterDriverPortNumber"/>.
        /// </summary>
        private int? _windowsPrinterDriverPortNumber;

        /// <inheritdoc />
        public LantavoWpdSetting()
        {
            #region Initialize the fields

            // The fields are assigned directly rather than through the properties, so building an
            // instance raises no PropertyChanged. The two port fields are not listed and keep
            // their null default.
            _postscriptEnabled = POSTSCRIPT_ENABLED;
            _unit = UNIT;
            _multipleRequestsAllowed = MULTIPLE_REQUESTS_ALLOWED;
            _noRequiredAccountingFromWindows = NO_REQUIRED_ACCOUNTING_FROM_WINDOWS;

            #endregion
        }

        /// <summary>
        /// This method notifies when a property is changed.
        /// </summary>
        /// <param name="propertyName"> The name of the property.</param>
        protected void OnPropertyChanged(String propertyName)
        {
            // Passes the event field, this instance and the changed property's name to
            // LantavoNewToolsPortable.Raise. Every setter supplies that name through its public
            // PropertyName constant, so listeners can compare against those constants.
            LantavoNewToolsPortable.Raise(PropertyChanged, this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Copies all values of another instance into this instance.
        /// </summary>
        /// <param name="other">The instance whose settings should
        /// be mixed into this instance.</param>
        /// <exception cref="ArgumentNullException">Thrown, if the
        /// parameter is <c>null</c>.</exception>
        public void Merge(LantavoWpdSetting other)
        {
            // A null source is rejected before any property is touched, so this case never leaves
            // the instance half merged.
            if (other == null) throw new ArgumentNullException("other");
            // Each value goes through its public setter, so subscribers get one PropertyChanged
            // per property that actually differs, raised in this order. Example: merging an
            // instance that differs only in Unit raises a single event, for Unit.
            PostscriptEnabled = other.PostscriptEnabled;
            Unit = other.Unit;
            MultipleRequestsAllowed = other.MultipleRequestsAllowed;
            NoRequiredAccountingFromWindows = other.NoRequiredAccountingFromWindows;
            // Port numbers are copied even when they are null, so merging an instance that has no
            // ports clears any ports set here.
            LprPrinterDriverPortNumber = other.LprPrinterDriverPortNumber;
            WindowsPrinterDriverPortNumber = other.WindowsPrinterDriverPortNumber;
        }
    }
}
