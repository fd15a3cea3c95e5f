/*
 * Holds whether an idle timeout is enabled and how long it lasts, and raises PropertyChanged from
 * the property setters only when a value really changes. Values come in through the constructors
 * (default inactive, 60 minutes), the copy constructor, the properties, the IdleTimeString text
 * form, or MergeInternal. MergeInternal copies from another entry either through the setters,
 * which notify, or straight into the fields, which does not. Unlike the generated model types
 * here, this class has no update mode, so a merge always copies both values.
 */
namespace De.Lantavo.Common.Model {

    using System;
    using System.ComponentModel;
    using System.Globalization;
    using System.Runtime.Serialization;

    /// <summary>
    ///     The idle time entry which specifies if the idle time is active, and the idle time if it is.
    /// </summary>
    [DataContract]
    public class ScpIdleTimeEntry : INotifyPropertyChanged {

        /// <summary>
        ///     The <see cref="Active" /> property's name.
        /// </summary>
        public const string ActivePropertyName = "Active";

        /// <summary>
        ///     The <see cref="IdleTime" /> property's name.
        /// </summary>
        public const string IdleTimePropertyName = "IdleTime";

        private bool _active;
        private TimeSpan _idleTime;

        /// <summary>
        ///     Initializes a new instance of the <see cref="ScpIdleTimeEntry" /> class.
        /// </summary>
        public ScpIdleTimeEntry() : this(false, new TimeSpan(0, 60, 0)) {
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="ScpIdleTimeEntry" /> class.
        /// </summary>
        /// <param name="active">
        ///     The <see cref="Active" /> value to initialize.
        /// </param>
        /// <param name="idleTime">
        ///     The <see cref="IdleTime" /> value to initialize.
        /// </param>
        public ScpIdleTimeEntry(bool active, TimeSpan idleTime) {
            // Constructors write the fields directly, so no PropertyChanged is raised while
            // building, and idleTime is stored unchecked, including zero or negative spans.
            _active = active;
            _idleTime = idleTime;
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="ScpIdleTimeEntry" /> class from another entry.
        /// </summary>
        /// <param name="idleTimeEntry">
        ///     The other instance.
        /// </param>
        /// <exception cref="System.ArgumentNullException">
        ///     <paramref name="idleTimeEntry" /> is <c>null</c>.
        /// </exception>
        public ScpIdleTimeEntry(ScpIdleTimeEntry idleTimeEntry) {
            if (idleTimeEntry == null) {
                throw new ArgumentNullException(nameof(idleTimeEntry));
            }
            // Both fields are value types, so the copy shares no state with the source and later
            // changes to either entry stay separate.
            _active = idleTimeEntry._active;
            _idleTime = idleTimeEntry._idleTime;
        }

        /// <summary>
        ///     Gets or sets whether the idle time should be active.
        /// </summary>
        /// <value>
        ///     Whether the idle time should be active.
        /// </value>
        [DataMember]
        public bool Active {
            get {
                return _active;
            }
            set {
                // Setting the current value is silent, so merging from an equal entry raises no
                // events.
                if (value != _active) {
                    _active = value;
                    OnPropertyChanged(ActivePropertyName);
                }
            }
        }

        /// <summary>
        ///     Gets or sets the idle time to wait.
        /// </summary>
        /// <value>
        ///     The idle time to wait.
        /// </value>
        /// <remarks>
        ///     If <see cref="Active" /> is <c>false</c>, the <see cref="IdleTime" /> is ignored.
        /// </remarks>
        [DataMember]
        public TimeSpan IdleTime {
            get {
                return _idleTime;
            }
            set {
                // TimeSpan equality compares ticks, so 60 minutes and 1 hour count as the same
                // value and do not notify.
                if (value != _idleTime) {
                    _idleTime = value;
                    OnPropertyChanged(IdleTimePropertyName);
                }
            }
        }

        /// <summary>
        /// The getter uses TimeSpan's culture-independent default format, giving "01:00:00" for the
        /// default entry. The setter parses with the invariant culture, so "00:00:30" becomes 30
        /// seconds and notifies through IdleTime. Null or malformed text throws from TimeSpan.Parse
        /// before anything is assigned.
        /// </summary>
        public string IdleTimeString {
            get {
                return IdleTime.ToString();
            }
            set {
                IdleTime = TimeSpan.Parse(value, CultureInfo.InvariantCulture);
            }
        }

        #region Value Compare and Merge member functions

        /// <summary>
        /// Merge the state of another object into this object.
        /// </summary>
        /// <param name="other">
        /// The object to merge into this object.
        /// </param>
        /// <exception cref="ArgumentNullException">
        /// Thrown if <paramref name="other"/> is null.
        /// </exception>
        public void Merge(ScpIdleTimeEntry other) {
            // Routes through the setters, so each value that differs raises its own
            // PropertyChanged.
            MergeInternal(other, false);
        }

        /// <summary>
        /// Merges the state of another object into this object.
        /// </summary>
        /// <param name="other">
        /// The object to merge into this object.
        /// </param>
        /// <param name="useBackingFields">
        /// Indicates wether to use the properties or the backing fields for merging.
        /// </param>
        /// <exception cref="ArgumentNullException">
        /// Thrown if <paramref name="other"/> is null.
        /// </exception>
        /// <remarks>
        /// Setting <paramref name="useBackingFields"/> to true, can be useful for avoiding problems with bidi items and the <see cref="ScpUpdateMode"/>.
        /// </remarks>
        internal void MergeInternal(ScpIdleTimeEntry other, bool useBackingFields) {
            if (null == other) {
                throw new ArgumentNullException(nameof(other));
            }
            // The field copy skips the setters, so listeners are not told about the new values.
            if (useBackingFields) {
                _active = other._active;
                _idleTime = other._idleTime;
            }
            else {
                // Active is assigned before IdleTime, so a handler reacting to the Active change
                // still reads the old IdleTime.
                Active = other.Active;
                IdleTime = other.IdleTime;
            }
        }
        #endregion


        /// <summary>
        ///     Raised when a property on this object has a new value.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        ///     Creates a string representation of the idle time entry.
        /// </summary>
        /// <returns>
        ///     The created string representation like "Active=True, IdleTime=00:00:30".
        /// </returns>
        public override string ToString() {
            // The output does not depend on the current culture, for example "Active=True,
            // IdleTime=01:30:00".
            return String.Format(CultureInfo.InvariantCulture, "Active={0}, IdleTime={1}", Active.ToString(CultureInfo.InvariantCulture), IdleTime.ToString());
        }

        public string ToString(string format) {
            // format goes only to TimeSpan.ToString, so it must be a TimeSpan format such as "c";
            // an invalid format throws FormatException.
            return String.Format(CultureInfo.InvariantCulture, "Active={0}, IdleTime={1}", Active.ToString(CultureInfo.InvariantCulture), IdleTime.ToString(format, CultureInfo.InvariantCulture));
        }

        public string ToString(string format, IFormatProvider formatProvider) {
            // bool.ToString ignores the provider, so only the IdleTime part can change with
            // formatProvider.
            return String.Format(formatProvider, "Active={0}, IdleTime={1}", Active.ToString(formatProvider), IdleTime.ToString(format, formatProvider));
        }

        /// <summary>
        ///     Raises the <see cref="PropertyChanged" /> event.
        /// </summary>
        /// <param name="propertyName">
        ///     The name of the property which changed.
        /// </param>
        protected void OnPropertyChanged(string propertyName) {
            // The sender is always this entry; the method is non-virtual, so subclasses can call
            // it but cannot change how raising works.
            LantavoNewToolsPortable.Raise(PropertyChanged, this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
