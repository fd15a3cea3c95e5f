/*
 * A data-contract time zone with a display name and a string id. Both properties raise
 * PropertyChanged only when a new value differs in content from the stored one. The name constants
 * come from nameof, so they stay equal to the property names if the properties are renamed, and
 * listeners that match on them keep working.
 */
namespace De.Lantavo.Common
{
    using System.ComponentModel;
    using System.Runtime.Serialization;

    /// <summary>
    /// A time zone.
    /// </summary>
    [DataContract]
    public class LantavoTimeZone : INotifyPropertyChanged
    {
        /// <summary>
        /// The backing store of property <see cref="DisplayName"/>.
        /// </summary>
        private string _displayName;

        /// <summary>
        /// The name of the property <see cref="DisplayName"/>.
        /// </summary>
        public const string DisplayNamePropertyName = nameof(DisplayName);

        /// <summary>
        /// Gets or sets the display name of the time zone.
        /// </summary>
        [DataMember]
        public string DisplayName
        {
            get
            {
                return _displayName;
            }
            set
            {
                // String comparison is by content, so assigning the same text again, such as from
                // a refreshed list of zones, raises nothing.
                if (_displayName != value)
                {
                    _displayName = value;
                    this.OnPropertyChanged(DisplayNamePropertyName);
                }
            }
        }

        /// <summary>
        /// The backing store of property <see cref="Id"/>.
        /// </summary>
        private string _id;

        /// <summary>
        /// The name of the property <see cref="Id"/>.
        /// </summary>
        public const string IdNamePropertyName = nameof(Id);

        /// <summary>
        /// Gets or sets the ID of the time zone.
        /// </summary>
        [DataMember]
        public string Id
        {
            get
            {
                return _id;
            }
            set
            {
                if (_id != value)
                {
                    _id = value;
                    // IdNamePropertyName evaluates to "Id", the same text that
                    // PropertyChangedEventArgs.PropertyName carries for this property.
                    this.OnPropertyChanged(IdNamePropertyName);
                }
            }
        }

        /// <summary>
        /// Occurs when the value of a property has
        /// been changed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the event <see cref="PropertyChanged"/> with the argument <paramref name="e"/>.
        /// </summary>
        /// <param name="e">The property-changed event arguments to pass to <see cref="PropertyChanged"/>.</param>
        protected void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            // Neither overload here is virtual, so derived classes cannot reroute notifications;
            // both overloads call Raise directly.
            this.PropertyChanged.Raise(this, e);
        }

        /// <summary>
        /// Raises the event <see cref="PropertyChanged"/> for the specified property
        /// <paramref name="propertyName"/>.
        /// </summary>
        /// <param name="propertyName">The property name of the property raising the event of being changed.</param>
        protected void OnPropertyChanged(string propertyName)
        {
            this.PropertyChanged.Raise(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
