/*
 * Keeps a printer's power-saving configuration as a data-contract object. It holds a timer-type
 * value, a flag for counting suspend as idle, a dictionary of idle entries keyed by printer power
 * state, and an up/down schedule object. The constructor fills in defaults and subscribes to each
 * idle entry, so a change inside an entry surfaces as PowerSaveIdleChanged, while the two scalar
 * setters raise PropertyChanged. Values come from another instance either silently through the
 * backing fields (copy constructor) or through the setters (Merge), which notify listeners of each
 * real change. Instances built without the constructor, as DataContractSerializer does, need
 * InstallEventHandler before entry changes are reported.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace De.Lantavo.Common.Model
{
    /// <summary>
    /// Defines the power saving settings.
    /// </summary>
    [DataContract]
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "The class is designed that way. Do not want to split it.")]
    [SuppressMessage("Microsoft.Usage", "CA1819:PropertiesShouldNotReturnArrays", Justification = "This is due to marking all properties as [DataMember].")]
    public class ScpPowerSaveSetting : INotifyPropertyChanged
    {
        /// <summary>
        /// Timer types property name.
        /// </summary>
        public const string PowerSaveTimerTypesPropertyName = "PowerSaveTimerTypes";

        /// <summary>
        /// The timer types used when SCP detects that the printer is idle and triggers events (according to <code>_powerSaveIdleEvents</code>).
        /// </summary>
        private ScpPowerSaveTimerTypes _powerSaveTimerTypes;

        /// <summary>
        /// Idle time cold sleep / suspend property name.
        /// </summary>
        public const string PowerSaveColdSleepIdleTimerSuspendStateEnabledPropertyName = "PowerSaveColdSleepIdleTimerSuspendStateEnabled";

        /// <summary>
        /// Determines whether to increment idle timer if printer is in suspend state.
        /// </summary>
        private bool _powerSaveColdSleepIdleTimerSuspendStateEnabled;

        /// <summary>
        /// Gets or sets the timer types used when SCP detects that the printer is idle and triggers events (according to <code>_powerSaveIdleEvents</code>).
        /// </summary>
        [DataMember(Order = 0)]
        public ScpPowerSaveTimerTypes PowerSaveTimerTypes
        {
            get
            {
                return _powerSaveTimerTypes;
            }

            set
            {
                // PropertyChanged is raised only when the value really differs, so assigning the
                // same timer type again, as Merge does for an unchanged source, stays silent.
                if (value != _powerSaveTimerTypes)
                {
                    // The field is written before the notification, so handlers that read the
                    // property see the new value.
                    _powerSaveTimerTypes = value;
                    OnPropertyChanged(PowerSaveTimerTypesPropertyName);
                }
            }
        }

        /// <summary>
        /// Idle events.
        /// </summary>
        [DataMember(Name = "PowerSaveIdleEntries", Order = 1)]
        private readonly ScpIdleTimeDictionary _powerSaveIdleEvents = new ScpIdleTimeDictionary();

        /// <summary>
        /// Gets the idle-dependend events in SCP (triggered only if SCP itself knows the printer is idle).
        /// </summary>
        /// <value>The dictionary of idle-dependend events that is readonly (may not be completely assignable during config load via reflection...).</value>
        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "Values in this dictionary may and must be set via reflection.")]
        public ReadOnlyDictionary<ScpPrinterPowerState, ScpIdleTimeEntry> PowerSaveIdleEvents
        {
            get
            {
                // Each call wraps the live dictionary in a new read-only view rather than a copy.
                // Callers cannot add or remove states, but the ScpIdleTimeEntry objects they get
                // are the ones this instance holds. Changes made to those objects are reported
                // through PowerSaveIdleChanged.
                return new ReadOnlyDictionary<ScpPrinterPowerState, ScpIdleTimeEntry>(_powerSaveIdleEvents);
            }
        }

        /// <summary>
        /// Gets or sets the value indicating whether to increments the idle time also if the printer is suspended (cold sleep).
        /// </summary>
        /// <value>Is <c>true</c> if the suspend state should increment the idle staet timer (and trigger cold sleep evennt).</value>
        [DataMember(Order = 2)]
        public bool PowerSaveColdSleepIdleTimerSuspendStateEnabled
        {
            get
            {
                return _powerSaveColdSleepIdleTimerSuspendStateEnabled;
            }

            set
            {
                // This uses the same change check as the timer type, so only a real flip of the
                // flag notifies PropertyChanged listeners.
                if (value != _powerSaveColdSleepIdleTimerSuspendStateEnabled)
                {
                    _powerSaveColdSleepIdleTimerSuspendStateEnabled = value;
                    OnPropertyChanged(PowerSaveColdSleepIdleTimerSuspendStateEnabledPropertyName);
                }
            }
        }

        /// <summary>
        /// Up and down events.
        /// </summary>
        [DataMember(Order = 3)]
        private readonly LantavoPowerSaveUpDownSetting _powerSaveUpDownSetting = new LantavoPowerSaveUpDownSetting();

        /// <summary>
        /// Gets the up and down values (<code>null</code> if not set).
        /// </summary>
        /// <value>The up and down values.</value>
        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "This is required for creating and restoring the wakeup time for scheduled tasks of this demand.")]
        public LantavoPowerSaveUpDownSetting PowerSaveUpDownSetting
        {
            get
            {
                // The backing field is readonly, so callers always get this instance's own object
                // and change it in place rather than replacing it.
                return _powerSaveUpDownSetting;
            }
        }

        /// <summary>
        ///  Initializes a new instance of the class.
        /// </summary>
        public ScpPowerSaveSetting()
        {
            // The defaults are idle-timer timing, with the suspend state counting toward idle
            // time.
            _powerSaveTimerTypes = ScpPowerSaveTimerTypes.IdleTimer;
            _powerSaveColdSleepIdleTimerSuspendStateEnabled = true;

            // default events
            _powerSaveIdleEvents[ScpPrinterPowerState.WarmSleep] = new ScpIdleTimeEntry(true, new TimeSpan(0, 14, 0));
            // Only WarmSleep (14 minutes) and ColdSleep (44 minutes) entries are created, both
            // enabled. No Idle entry exists, so the handler installation below covers just these
            // two keys.
            _powerSaveIdleEvents[ScpPrinterPowerState.ColdSleep] = new ScpIdleTimeEntry(true, new TimeSpan(0, 44, 0));

            // Entries must exist before this call, because it subscribes only to the entries
            // present at that moment.
            InstallPowerSaveIdleEventHandler();
        }

        /// <summary>
        ///  Initializes a new instance of the class with default settings and idle time oriented setting values
        ///  overwritten by given one.
        /// </summary>
        /// <param name="powerSaveSetting">Partially filled instance to derive settings from (not <code>null</code>).</param>
        public ScpPowerSaveSetting(ScpPowerSaveSetting powerSaveSetting)
            : this()
        {
            // This runs after this(), so defaults and entry subscriptions already exist.
            // MergeInternal with backing fields then overwrites the top-level values without
            // raising PropertyChanged.
            if (powerSaveSetting == null)
            {
                throw new ArgumentNullException("powerSaveSetting");
            }

            // inherit events
            this.MergeInternal(powerSaveSetting, true);
        }

        /// <summary>
        /// Gets the static key string for <code>IdleTime</code> entry.
        /// </summary>
        /// <param name="printerPowerState">The printerPowerState that is the basis for the key string.</param>
        /// <returns>The key string name for the given <code>IdleTime</code> on which nobody can rely.</returns>
        public static string GetStaticKey(ScpPrinterPowerState printerPowerState)
        {
            // The three known states map to fixed names. Any other value, including an undefined
            // cast number, yields "Unknown", so different states can share that key.
            switch (printerPowerState)
            {
                case ScpPrinterPowerState.Idle:
                    return "Idle";
                case ScpPrinterPowerState.WarmSleep:
                    return "WarmSleep";
                case ScpPrinterPowerState.ColdSleep:
                    return "ColdSleep";
                default:
                    return "Unknown";
            }
        }

        /// <summary>
        /// Gets the static key string for <code>DayOfWeek</code> entry.
        /// </summary>
        /// <param name="dayOfWeek">The day of week that is the basis for the key string.</param>
        /// <returns>The key string name for the given <code>DayOfWeek</code> on which nobody can rely.</returns>
        public static string GetStaticKey(DayOfWeek dayOfWeek)
        {
            // The key is the enum name; for example, DayOfWeek.Monday gives "Monday", while an
            // undefined numeric value gives its number as text.
            return dayOfWeek.ToString();
        }

        /// <summary>
        /// Installs event handler for sub objects.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1030:UseEventsWhereAppropriate")]
        public void InstallEventHandler()
        {
            // The idle entries are subscribed first, then the up/down setting sets up handlers for
            // its own sub-objects. Because the constructor already does the first step, this
            // method is meant for instances created without the constructor.
            InstallPowerSaveIdleEventHandler();

            PowerSaveUpDownSetting.InstallEventHandler();
        }

        /// <summary>
        /// Merges the given object into current one. Unassigned values in the given one are not taken into account.
        /// </summary>
        /// <param name="other">The source for merging (not null).</param>
        public void Merge(ScpPowerSaveSetting other)
        {
            // Internal with backing fields for event oriented values
            MergeInternal(other, false);
        }

        /// <summary>
        /// Merges the given object into current one. Unassigned values in the given one are not taken into account.
        /// </summary>
        /// <param name="other">The source for merging (not null).</param>
        /// <param name="useBackingFields">Determines whether to use the backing fields within merging (for event oriented values).</param>
        internal void MergeInternal(ScpPowerSaveSetting other, bool useBackingFields)
        {
            // The null check comes before any assignment, so a null source leaves this instance
            // unchanged.
            if (other == null)
            {
                throw new ArgumentNullException("other");
            }

            // On the backing-field path, values go straight into fields and raise no
            // PropertyChanged. The same flag is passed on to the child merges.
            if (useBackingFields)
            {
                // The two scalar values are copied as they are, whatever the source holds.
                _powerSaveTimerTypes = other._powerSaveTimerTypes;
                _powerSaveColdSleepIdleTimerSuspendStateEnabled = other._powerSaveColdSleepIdleTimerSuspendStateEnabled;

                _powerSaveUpDownSetting.MergeInternal(other._powerSaveUpDownSetting, useBackingFields);

                // Each source key is merged into the entry with the same key here. Entries are
                // never added or replaced, so every source key must already exist in this
                // dictionary, and the subscribed entry objects remain the same ones.
                foreach (ScpPrinterPowerState printerPowerState in other._powerSaveIdleEvents.Keys)
                {
                    _powerSaveIdleEvents[printerPowerState].MergeInternal(other._powerSaveIdleEvents[printerPowerState], useBackingFields);
                }
            }
            else
            {
                // On the property path, values go through the setters, so each changed value
                // raises PropertyChanged and an equal value stays silent.
                PowerSaveTimerTypes = other.PowerSaveTimerTypes;
                PowerSaveColdSleepIdleTimerSuspendStateEnabled = other.PowerSaveColdSleepIdleTimerSuspendStateEnabled;

                PowerSaveUpDownSetting.MergeInternal(other.PowerSaveUpDownSetting, useBackingFields);

                // This is the same key-by-key merge through the read-only views. Any change events
                // from the shared entry objects reach PowerSaveIdleChanged through the installed
                // handler.
                foreach (ScpPrinterPowerState printerPowerState in other.PowerSaveIdleEvents.Keys)
                {
                    PowerSaveIdleEvents[printerPowerState].MergeInternal(other.PowerSaveIdleEvents[printerPowerState], useBackingFields);
                }
            }
        }

        /// <summary>
        /// Writes debug info for local values.
        /// </summary>
        public void DebugWrite()
        {
            // Enter and leave markers bracket the per-entry lines, so one dump can be picked out
            // of the trace.
            LantavoTracer.TraceInfo("PowerSaveIdleEvents enter");

            foreach (ScpPrinterPowerState printerPowerState in PowerSaveIdleEvents.Keys)
            {
                // Each entry produces one line with the state name and the entry's ToString, for
                // example "  PowerSaveIdleEvents[WarmSleep] = …".
                LantavoTracer.TraceInfo("  PowerSaveIdleEvents[{0}] = {1}", printerPowerState.ToString(), PowerSaveIdleEvents[printerPowerState].ToString());
            }

            LantavoTracer.TraceInfo("PowerSaveIdleEvents leave");
        }

        /// <summary>
        /// Occurs when a powersave idle timer property changes.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1030:UseEventsWhereAppropriate")]
        public event PropertyChangedEventHandler PowerSaveIdleChanged;

        /// <summary>
        /// Raises the <see cref="E:PowerSaveIdleChanged" /> event.
        /// </summary>
        /// <param name="propertyName">The property name.</param>
        protected void OnPowerSaveIdleChanged(string propertyName)
        {
            // This event is raised for idle entry changes, carrying the entry's property name. It
            // is separate from PropertyChanged, so listeners to the scalar settings are not told
            // about entry changes.
            LantavoNewToolsPortable.Raise(PowerSaveIdleChanged, this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Handles the PropertyChanged event of the IdleTimeEntry object.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.ComponentModel.PropertyChangedEventArgs" /> instance containing the event data.</param>
        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "sender")]
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Class 'EventToTrigger' expects no exceptions.")]
        private void IdleTimeEntry_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Any exception from PowerSaveIdleChanged subscribers is traced and swallowed, so it
            // never travels back into the entry that raised the change. The sender is not passed
            // on, so listeners cannot tell from the event alone which power state changed.
            try
            {
                OnPowerSaveIdleChanged(e.PropertyName);
            }
            catch (Exception ex)
            {
                LantavoTracer.TraceException(ex);
            }
        }

        /// <summary>
        /// Installs the power save idle event handler for all entries with backing fields as sender.
        /// </summary>
        public void InstallPowerSaveIdleEventHandler()
        {
            foreach (ScpPrinterPowerState printerPowerState in this.PowerSaveIdleEvents.Keys)
            {
                // The handler is attached to the live entry objects reached through the read-only
                // view. A C# event += does not check for an existing handler, so each call adds
                // another subscription per entry.
                this.PowerSaveIdleEvents[printerPowerState].PropertyChanged += IdleTimeEntry_PropertyChanged;
            }
        }

        /// <summary>
        /// Occurs when a property changes.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1030:UseEventsWhereAppropriate")]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the <see cref="E:PropertyChanged" /> event.
        /// </summary>
        /// <param name="e">The <see cref="System.ComponentModel.PropertyChangedEventArgs" /> instance containing the event data.</param>
        protected virtual void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            // The setters use the string overload below, which forwards here, so overriding this
            // method sees their notifications.
            LantavoNewToolsPortable.Raise(PropertyChanged, this, e);
        }

        /// <summary>
        /// Raises the <see cref="E:PropertyChanged" /> event.
        /// </summary>
        /// <param name="propertyName">The property name.</param>
        protected void OnPropertyChanged(string propertyName)
        {
            // This builds the event arguments from the name and raises PropertyChanged. Both
            // setters use it after updating their field.
            OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
        }
    }
}
