/*
 * Holds a weekly power-saving schedule: a flag plus one LantavoPowerUpDownEntry per weekday, kept
 * in a private dictionary that callers see only through a read-only wrapper. The constructor
 * subscribes to each entry's PropertyChanged, so any change to a day's times or Active flag is
 * forwarded as PowerSaveUpDownChanged. Changes to the flag itself raise PropertyChanged. Merge
 * copies through the public setters and raises these events; the copy constructor copies backing
 * fields and raises none.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;
using System.Collections.ObjectModel;

namespace De.Lantavo.Common.Model
{
    [DataContract]
    public class LantavoPowerSaveUpDownSetting : INotifyPropertyChanged
    {
        #region UseMondayForAllDaysOfWeek

        public const string UseMondayForAllDaysOfWeekPropertyName = "UseMondayForAllDaysOfWeek";
        private bool _useMondayForAllDaysOfWeek;

        [DataMember(Order = 0)]
        public bool UseMondayForAllDaysOfWeek
        {
            get { return _useMondayForAllDaysOfWeek; }
            set
            {
                // Only a real change raises PropertyChanged, so assigning an equal value, as Merge
                // does for unchanged fields, stays silent.
                if (value != _useMondayForAllDaysOfWeek)
                {
                    _useMondayForAllDaysOfWeek = value;
                    OnPropertyChanged(UseMondayForAllDaysOfWeekPropertyName);
                }
            }
        }

        #endregion

        #region PowerSaveUpDownEvents

        /// <summary>
        /// Each read wraps the live dictionary in a new ReadOnlyDictionary. Days cannot be added or
        /// replaced through it, but the entries it returns are the same mutable objects, and
        /// setting their properties raises PowerSaveUpDownChanged.
        /// </summary>
        public ReadOnlyDictionary<DayOfWeek, LantavoPowerUpDownEntry> PowerSaveUpDownEvents => new ReadOnlyDictionary<DayOfWeek, LantavoPowerUpDownEntry>(_powerSaveUpDownEvents);

        /// <summary>
        /// Serialized as PowerSaveUpDownEntries after the flag (Order 0 then 1), so the field name
        /// is not part of the data contract.
        /// </summary>
        [DataMember(Name = "PowerSaveUpDownEntries", Order = 1)]
        private readonly LantavoPowerUpDownDictionary _powerSaveUpDownEvents = new LantavoPowerUpDownDictionary();

        /// <summary>
        /// All seven days start with default entries (inactive, 09:00 up, 18:00 down), so indexing
        /// by any DayOfWeek succeeds here and in Merge.
        /// </summary>
        public LantavoPowerSaveUpDownSetting()
        {
            _useMondayForAllDaysOfWeek = false;
            _powerSaveUpDownEvents[DayOfWeek.Sunday] = new LantavoPowerUpDownEntry();
            _powerSaveUpDownEvents[DayOfWeek.Monday] = new LantavoPowerUpDownEntry();
            _powerSaveUpDownEvents[DayOfWeek.Tuesday] = new LantavoPowerUpDownEntry();
            _powerSaveUpDownEvents[DayOfWeek.Wednesday] = new LantavoPowerUpDownEntry();
            _powerSaveUpDownEvents[DayOfWeek.Thursday] = new LantavoPowerUpDownEntry();
            _powerSaveUpDownEvents[DayOfWeek.Friday] = new LantavoPowerUpDownEntry();
            _powerSaveUpDownEvents[DayOfWeek.Saturday] = new LantavoPowerUpDownEntry();

            InstallPowerSaveUpDownEventHandler();
        }

        /// <summary>
        /// this() first builds seven fresh, subscribed entries, and the backing-field merge then
        /// copies values into them. The copy therefore shares no entry objects with the source and
        /// raises no events.
        /// </summary>
        public LantavoPowerSaveUpDownSetting(LantavoPowerSaveUpDownSetting powerSaveUpDownSetting)
            : this()
        {
            if (powerSaveUpDownSetting == null)
            {
                throw new ArgumentNullException(nameof(powerSaveUpDownSetting));
            }

            MergeInternal(powerSaveUpDownSetting, true);
        }

        /// <summary>
        /// DataContractSerializer does not run constructors, so a deserialized instance forwards no
        /// entry changes until this is called. Each call adds one more subscription per entry, so
        /// calling it on a constructed instance forwards every change twice.
        /// </summary>
        public void InstallEventHandler()
        {
            InstallPowerSaveUpDownEventHandler();
        }

        public void DebugWrite()
        {
            LantavoTracer.TraceInfo("LantavoPowerSaveUpDownSetting enter");
            LantavoTracer.TraceInfo("  " + nameof(UseMondayForAllDaysOfWeek) + " = " + UseMondayForAllDaysOfWeek.ToString(CultureInfo.InvariantCulture));
            foreach (var dayOfWeek in PowerSaveUpDownEvents.Keys)
            {
                LantavoTracer.TraceInfo("  PowerSaveUpDownEvents[{0}] = {1}", dayOfWeek.ToString(), PowerSaveUpDownEvents[dayOfWeek].ToString());
            }
            LantavoTracer.TraceInfo("LantavoPowerSaveUpDownSetting leave");
        }

        #endregion

        #region Merge

        public void Merge(LantavoPowerSaveUpDownSetting other)
        {
            MergeInternal(other, false);
        }

        /// <summary>
        /// Every day key of other must exist here, or the indexer throws KeyNotFoundException; days
        /// found only here keep their values. Entries are updated in place, never replaced, so
        /// their subscriptions survive.
        /// </summary>
        internal void MergeInternal(LantavoPowerSaveUpDownSetting other, bool useBackingFields)
        {
            if (other == null)
            {
                throw new ArgumentNullException(nameof(other));
            }

            // The backing-field path bypasses all setters and raises no event. The setter path
            // raises one event for each value that actually differs.
            if (useBackingFields)
            {
                _useMondayForAllDaysOfWeek = other._useMondayForAllDaysOfWeek;
                foreach (var dayOfWeek in other._powerSaveUpDownEvents.Keys)
                {
                    _powerSaveUpDownEvents[dayOfWeek].MergeInternal(other._powerSaveUpDownEvents[dayOfWeek], useBackingFields);
                }
            }
            else
            {
                UseMondayForAllDaysOfWeek = other.UseMondayForAllDaysOfWeek;
                foreach (var dayOfWeek in other.PowerSaveUpDownEvents.Keys)
                {
                    PowerSaveUpDownEvents[dayOfWeek].MergeInternal(other.PowerSaveUpDownEvents[dayOfWeek], useBackingFields);
                }
            }
        }

        #endregion

        #region PowerSaveUpDownChanged

        public event PropertyChangedEventHandler PowerSaveUpDownChanged;

        protected void OnPowerSaveUpDownChanged(string propertyName)
        {
            PowerSaveUpDownChanged.Raise(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Only the entry's property name is forwarded, with this setting as sender, so listeners
        /// cannot tell which day changed. Exceptions from listeners are traced and swallowed, so
        /// they do not reach the entry setter or Merge.
        /// </summary>
        private void SleepWakeupEntry_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            try
            {
                OnPowerSaveUpDownChanged(e.PropertyName);
            }
            catch (Exception ex)
            {
                LantavoTracer.TraceException(ex);
            }
        }

        private void InstallPowerSaveUpDownEventHandler()
        {
            foreach (var dayOfWeek in PowerSaveUpDownEvents.Keys)
            {
                PowerSaveUpDownEvents[dayOfWeek].PropertyChanged += new PropertyChangedEventHandler(SleepWakeupEntry_PropertyChanged);
            }
        }

        #endregion

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged.Raise(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
