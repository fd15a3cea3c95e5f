/*
 * Represents one day's power-saving slot: an Active flag and power-up and power-down times of day
 * held as TimeSpans. Each setter raises PropertyChanged only when the value changes, and
 * LantavoPowerSaveUpDownSetting relies on this to forward changes. Constructors and the
 * backing-field merge assign fields directly and raise nothing. String properties and ToString
 * overloads convert the times to and from text.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;

namespace De.Lantavo.Common.Model
{
    [DataContract]
    public class LantavoPowerUpDownEntry : INotifyPropertyChanged
    {
        #region Active

        public const string ActivePropertyName = "Active";
        private bool _active;

        [DataMember]
        public bool Active
        {
            get { return _active; }
            set
            {
                if (value != _active)
                {
                    _active = value;
                    OnPropertyChanged(ActivePropertyName);
                }
            }
        }

        #endregion

        #region PowerUp

        public const string PowerUpPropertyName = "PowerUp";
        private TimeSpan _powerUp;

        [DataMember]
        public TimeSpan PowerUp
        {
            get { return _powerUp; }
            set
            {
                // No check ties PowerUp to PowerDown or keeps it within one day; any TimeSpan,
                // including a negative one or one over 24 hours, is stored.
                if (value != _powerUp)
                {
                    _powerUp = value;
                    OnPropertyChanged(PowerUpPropertyName);
                }
            }
        }

        /// <summary>
        /// Reading gives the constant format, e.g. 09:00:00 for the default. Writing parses with
        /// invariant culture and throws FormatException on bad text. A parsed value goes through
        /// the PowerUp setter, so a real change raises PropertyChanged.
        /// </summary>
        public string PowerUpString
        {
            get
            {
                return this.PowerUp.ToString();
            }
            set
            {
                this.PowerUp = TimeSpan.Parse(value, CultureInfo.InvariantCulture);
            }
        }

        #endregion

        #region PowerDown

        public const string PowerDownPropertyName = "PowerDown";
        private TimeSpan _powerDown;

        [DataMember]
        public TimeSpan PowerDown
        {
            get { return _powerDown; }
            set
            {
                if (value != _powerDown)
                {
                    _powerDown = value;
                    OnPropertyChanged(PowerDownPropertyName);
                }
            }
        }

        /// <summary>
        /// Same text conversion as PowerUpString, applied to PowerDown.
        /// </summary>
        public string PowerDownString
        {
            get
            {
                return this.PowerDown.ToString();
            }
            set
            {
                this.PowerDown = TimeSpan.Parse(value, CultureInfo.InvariantCulture);
            }
        }

        #endregion

        public LantavoPowerUpDownEntry(bool active, TimeSpan powerUp, TimeSpan powerDown)
        {
            _active = active;
            _powerUp = powerUp;
            _powerDown = powerDown;

        }

        /// <summary>
        /// Copies the three values only; the new entry starts with no PropertyChanged subscribers.
        /// </summary>
        public LantavoPowerUpDownEntry(LantavoPowerUpDownEntry sleepWakeupEntry)
        {
            if (sleepWakeupEntry == null)
            {
                throw new ArgumentNullException(nameof(sleepWakeupEntry));
            }

            _active = sleepWakeupEntry._active;
            _powerUp = sleepWakeupEntry._powerUp;
            _powerDown = sleepWakeupEntry._powerDown;
        }

        public LantavoPowerUpDownEntry()
            : this(false, new TimeSpan(9, 0, 0), new TimeSpan(18, 0, 0))
        {
        }

        #region ToString

        /// <summary>
        /// A default entry gives Active=False, PowerUp=09:00:00, PowerDown=18:00:00; the times use
        /// the constant format whatever the current culture.
        /// </summary>
        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "Active={0}, PowerUp={1}, PowerDown={2}",
                this.Active.ToString(CultureInfo.InvariantCulture), this.PowerUp.ToString(), this.PowerDown.ToString());
        }

        /// <summary>
        /// Applies a TimeSpan custom format to both times with invariant culture. For example,
        /// hh\:mm turns a default entry's times into 09:00 and 18:00. An invalid format throws
        /// FormatException.
        /// </summary>
        public string ToString(string format)
        {
            return string.Format(CultureInfo.InvariantCulture, "Active={0}, PowerUp={1}, PowerDown={2}",
                this.Active.ToString(CultureInfo.InvariantCulture), this.PowerUp.ToString(format, CultureInfo.InvariantCulture), this.PowerDown.ToString(format, CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// The provider formats both times and the surrounding string; Active is still written
        /// invariantly.
        /// </summary>
        public string ToString(string format, IFormatProvider formatProvider)
        {
            return string.Format(formatProvider, "Active={0}, PowerUp={1}, PowerDown={2}",
                this.Active.ToString(CultureInfo.InvariantCulture), this.PowerUp.ToString(format, formatProvider), this.PowerDown.ToString(format, formatProvider));
        }

        #endregion

        #region Merge

        public void Merge(LantavoPowerUpDownEntry other)
        {
            MergeInternal(other, false);
        }

        /// <summary>
        /// With useBackingFields the three fields are copied silently. Otherwise each setter raises
        /// PropertyChanged only for a value that differs.
        /// </summary>
        internal void MergeInternal(LantavoPowerUpDownEntry other, bool useBackingFields)
        {
            if (other == null)
            {
                throw new ArgumentNullException(nameof(other));
            }

            if (useBackingFields)
            {
                _active = other._active;
                _powerUp = other._powerUp;
                _powerDown = other._powerDown;
            }
            else
            {
                Active = other.Active;
                PowerUp = other.PowerUp;
                PowerDown = other.PowerDown;
            }
        }

        #endregion

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Property setters call the string overload below, which forwards here, so an override of
        /// this method sees their notifications.
        /// </summary>
        protected virtual void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            PropertyChanged.Raise(this, e);
        }

        protected void OnPropertyChanged(string propertyName)
        {
            OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
        }

        #endregion

    }
}
