/*
 * Holds the touch client's settings as a data contract, and every property raises PropertyChanged
 * only when its value really changes. Defaults come from two places: the constructor sets them for
 * new instances, and the OnDeserializing hook sets them for deserialized ones, because the
 * serializer creates objects without running the constructor. Merge copies another instance field
 * by field through the same setters, so subscribers hear about each property that changed.
 * LantavoTouchDefaultScreen picks the screen shown at start and after the Home button.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace De.Lantavo.Common
{
    /// <summary>
    /// Gibt an welcher Bildschirm nach dem Starten von LantavoTouch beziehungsweise nach dem Betätigen des
    /// Home-Buttons angezeigt wird.
    /// </summary>
    public enum LantavoTouchDefaultScreen
    {
        /// <summary>
        /// Der Homescreen wird als Standard angesehen.
        /// </summary>
        HomeScreen,

        /// <summary>
        /// Die Kopierfunktionen werden als Standard angesehen.
        /// </summary>
        CopyPackage,

        /// <summary>
        /// Die Scanfunktion wird als Standard angesehen
        /// </summary>
        ScanPackage
    }

    /// <summary>
    /// Every property pairs a public name constant with a backing field, and its setter compares
    /// before assigning, so an equal value raises nothing. For example, setting DefaultLanguage to
    /// "en-US" twice raises one event. Keep each constant equal to its property name, since
    /// listeners read that string from PropertyChangedEventArgs.
    /// </summary>
    [DataContract]
    public class LantavoTouchClientSetting : INotifyPropertyChanged 
    {
        public const string IsInterruptEnabledPropertyName = "IsInterruptEnabled";
        private bool _isInterruptEnabled;
        [DataMember]
        public bool IsInterruptEnabled
        {
            get { return _isInterruptEnabled; }
            set
            {
                if (value != _isInterruptEnabled)
                {
                    _isInterruptEnabled = value;
                    OnPropertyChanged(IsInterruptEnabledPropertyName);
                }
            }
        }

        public const string DefaultLanguagePropertyName = "DefaultLanguage";
        private string _defaultLanguage;
        [DataMember]
        public string DefaultLanguage
        {
            get { return _defaultLanguage; }
            set
            {
                // String inequality compares content, not reference, so an equal string from
                // another source does not count as a change. Going from null to a value and back
                // both count.
                if (value != _defaultLanguage)
                {
                    _defaultLanguage = value;
                    OnPropertyChanged(DefaultLanguagePropertyName);
                }
            }
        }

        public const string DefaultScreenPropertyName = "DefaultScreen";
        private LantavoTouchDefaultScreen _defaultScreen;
        [DataMember]
        public LantavoTouchDefaultScreen DefaultScreen
        {
            get { return _defaultScreen; }
            set
            {
                if (value != _defaultScreen)
                {
                    _defaultScreen = value;
                    OnPropertyChanged(DefaultScreenPropertyName);
                }
            }
        }

        public const string ResetTimerPropertyName = "ResetTimer";
        private TimeSpan _resetTimer;
        [DataMember]
        public TimeSpan ResetTimer
        {
            get { return _resetTimer; }
            set
            {
                if (value != _resetTimer)
                {
                    _resetTimer = value;
                    OnPropertyChanged(ResetTimerPropertyName);
                }
            }
        }

        public const string AutostartActiveDefaultPropertyName = "AutostartActiveDefault";
        private bool _autostartActiveDefault;
        /// <summary>
        /// IsRequired = false lets data written without this member still load. The value then
        /// stays at what OnDeserializing set.
        /// </summary>
        [DataMember(IsRequired = false)]
        public bool AutostartActiveDefault
        {
            get { return _autostartActiveDefault; }
            set
            {
                if (value != _autostartActiveDefault)
                {
                    _autostartActiveDefault = value;
                    OnPropertyChanged(AutostartActiveDefaultPropertyName);
                }
            }
        }

        public const string EnableAutoCollateForPrintPropertyName = "EnableAutoCollateForPrint";
        private bool _enableAutoCollateForPrint;
        [DataMember(IsRequired = false)]
        public bool EnableAutoCollateForPrint
        {
            get { return _enableAutoCollateForPrint; }
            set
            {
                if (value != _enableAutoCollateForPrint)
                {
                    _enableAutoCollateForPrint = value;
                    OnPropertyChanged(EnableAutoCollateForPrintPropertyName);
                }
            }
        }

        public const string EnableAutoCollateForCopyPropertyName = "EnableAutoCollateForCopy";
        private bool _enableAutoCollateForCopy;
        [DataMember(IsRequired = false)]
        public bool EnableAutoCollateForCopy
        {
            get { return _enableAutoCollateForCopy; }
            set
            {
                if (value != _enableAutoCollateForCopy)
                {
                    _enableAutoCollateForCopy = value;
                    OnPropertyChanged(EnableAutoCollateForCopyPropertyName);
                }
            }
        }

        /// <summary>
        /// Erstellt eine neue Instanz der <see cref="LantavoTouchClientSetting"/> Klasse mit
        /// den im LANTAVO üblichen Werten für den Standard.
        /// </summary>
        public LantavoTouchClientSetting()
        {
            // These assignments go through the setters and so raise PropertyChanged, though no
            // handler can be attached yet. EnableAutoCollateForCopy starts with true, as it does
            // for a deserialized instance that lacks that member.
            IsInterruptEnabled = true;
            DefaultScreen = LantavoTouchDefaultScreen.HomeScreen;
            DefaultLanguage = "en-US";
            ResetTimer = TimeSpan.FromMinutes(5);
            AutostartActiveDefault = true;
            EnableAutoCollateForPrint = true;
            EnableAutoCollateForCopy = true;
        }

        /// <summary>
        /// Übernimmt die Einstellungen aus einem anderen <see cref="LantavoTouchClientSetting"/> 
        /// Objekt.
        /// </summary>
        /// <param name="other">Die zu übernehmenden Einstellungen</param>
        public void Merge(LantavoTouchClientSetting other)
        {
            // A null argument throws before any property is touched, so it never leaves this
            // object half merged.
            if (other == null)
            {
                throw new ArgumentNullException("other");
            }
            // Each assignment raises its own event at once, so a handler running during the merge
            // may see some properties already copied and others still old.
            IsInterruptEnabled = other.IsInterruptEnabled;
            DefaultLanguage = other.DefaultLanguage;
            DefaultScreen = other.DefaultScreen;
            ResetTimer = other.ResetTimer;
            AutostartActiveDefault = other.AutostartActiveDefault;
            EnableAutoCollateForPrint = other.EnableAutoCollateForPrint;
            EnableAutoCollateForCopy = other.EnableAutoCollateForCopy;
        }

        /// <summary>
        /// Wird vor der Deserialisierung aufgerufen. Setzt Default-Werte
        /// für nicht required Felder.
        /// </summary>
        [OnDeserializing]
        private void OnDeserializing(StreamingContext context)
        {
            // DataContractSerializer calls this before reading members, without running the
            // constructor. Values present in the data then overwrite these, and only absent
            // members keep them. IsInterruptEnabled, DefaultLanguage, DefaultScreen and ResetTimer
            // get no value here, so when absent they stay false, null, HomeScreen (the first enum
            // value) and zero.
            AutostartActiveDefault = true;
            EnableAutoCollateForPrint = true;
            EnableAutoCollateForCopy = true;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Both overloads hand the current PropertyChanged delegate, this object as sender and the
        /// args to LantavoNewToolsPortable.Raise. The string overload only wraps the name in
        /// PropertyChangedEventArgs.
        /// </summary>
        protected virtual void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            LantavoNewToolsPortable.Raise(PropertyChanged, this, e);
        }

        protected void OnPropertyChanged(String propertyName)
        {
            LantavoNewToolsPortable.Raise(PropertyChanged, this, new PropertyChangedEventArgs(propertyName));
        }

    }
}
