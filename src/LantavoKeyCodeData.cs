/*
 * Holds a key record made of a number, a list of flag-and-name pairs and a key string, and tells
 * listeners when any of it changes. The constructor fills the fields directly and raises nothing.
 * After that, values change only through Merge, because every setter is private. Each setter
 * raises PropertyChanged only for a value that really differs. Merge then raises ObjectChanged
 * once when it copies another instance or resets to empty values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;

namespace De.Lantavo.Common
{
    [DataContract]
    public class LantavoKeyCodeData : INotifyPropertyChanged
    {
        #region Events

        /// <summary>
        /// Raised at most once per Merge call, after all PropertyChanged events of that call.
        /// </summary>
        public event EventHandler ObjectChanged;
        
        #endregion

        #region Events

        protected virtual void OnObjectChanged()
        {
            LantavoNewToolsPortable.Raise(ObjectChanged, this, EventArgs.Empty);
        }

        #endregion

        #region INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region INotifyPropertyChanged

        protected virtual void OnPropertyChanged(string propertyName)
        {
            LantavoNewToolsPortable.Raise(PropertyChanged, this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
        
        public const string PsnPropertyName = "Psn";

        private int _psn;

        [DataMember]
        public int Psn
        {
            get
            {
                return _psn;
            }
            private set
            {
                if (_psn != value)
                {
                    _psn = value;
                    OnPropertyChanged(PsnPropertyName);

                }
            }
        }

        public const string FeaturesPropertyName = "Features";

        private IEnumerable<Tuple<bool, string>> _features;

        [DataMember]
        public IEnumerable<Tuple<bool, string>> Features
        {
            get
            {
                return _features;
            }
            private set
            {

                // Two sequences with the same elements in the same order count as no change,
                // because Tuple compares by value. Two nulls also count as no change. In both
                // cases no event is raised.
                if ((value != null && _features != null && value.SequenceEqual(_features)) || (value == null && _features == null)) return;
                _features = value;
                OnPropertyChanged(FeaturesPropertyName);
            }
        }

        public const string KeyCodePropertyName = "KeyCode";

        private string _keyCode;

        [DataMember]
        public string KeyCode
        {
            get
            {
                return _keyCode;
            }
            private set
            {
                if (_keyCode != value)
                {
                    _keyCode = value;
                    OnPropertyChanged(KeyCodePropertyName);
                }
            }
        }

        /// <summary>
        /// Delegates to the main constructor with zero, an empty feature array and an empty key, so
        /// Merge with null leaves an instance looking like this one.
        /// </summary>
        public LantavoKeyCodeData()
            : this(0, Array.Empty<Tuple<bool, string>>(), string.Empty)
        {
        }

        public LantavoKeyCodeData(
            int psn,
            IEnumerable<Tuple<bool, string>> features,
            string keyCode)
        {
            if (features == null)
            {
                throw new ArgumentNullException("features");
            }
            if (keyCode == null)
            {
                throw new ArgumentNullException("keyCode");
            }
            _features = features;
            // Dashes are removed, so "AB-CD" is stored as "ABCD". The fields are set directly, so
            // building the object raises no events.
            _keyCode = keyCode.Replace("-", "");
            _psn = psn;
        }
        public void Merge(LantavoKeyCodeData other)
        {
            var changed = false;
            if (other != null)
            {
                LantavoTracer.TraceInfo(String.Format("KeyCodeData Merged: Psn from {0} to {1}, KeyCode from {2} to {3}.", Psn, other.Psn, KeyCode, other.KeyCode));
                // With a non-null source the change is always reported, even if every value is
                // already equal. The setters still raise PropertyChanged only for values that
                // differ. The source's feature sequence instance is shared, and its KeyCode is
                // taken as is, without dash removal.
                changed = true;
                Psn = other.Psn;
                Features = other.Features;
                KeyCode = other.KeyCode;
            }
            else
            {
                LantavoTracer.TraceInfo("KeyCodeData Merged (with null)");
                // A reset counts as a change only if something was non-empty. For example, Psn 0,
                // no features and an empty key lead to no ObjectChanged event.
                changed = Psn != 0 || Features.Count() > 0 || !string.IsNullOrEmpty(KeyCode);
                Psn = 0;
                Features = Enumerable.Empty<Tuple<bool, string>>();
                KeyCode = string.Empty;
            }
            if (changed) OnObjectChanged();
        }
    }
}
