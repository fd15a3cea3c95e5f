#pragma warning disable 1591

using System.Linq;

namespace De.Lantavo.Common {

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/ScpXml.xsd")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ScpMediaTypeSlots", Namespace="http://tempuri.org/ScpXml.xsd")]
    [System.Xml.Serialization.XmlRootAttribute("Slots", Namespace="http://tempuri.org/ScpXml.xsd", IsNullable=false)]
    public class ScpMediaTypeSlots : System.ComponentModel.INotifyPropertyChanged {

        private LantavoHeader _scpHeader;

        private System.Collections.ObjectModel.ObservableCollection<ScpMediaTypeSlot> _entry;

        public const int NumberOfSlots = 25;

        public bool IsValid() {
            bool result =  Entry.Count >= NumberOfSlots;
            var numbers = Entry.Select(x => x.Slot).Distinct();
            for (int i = 0; i < NumberOfSlots; i++) {
                result &= numbers.Any(x => x == i);
            }
            return result;
        }
        public static ScpMediaTypeSlots EmptyValidInstance() {
            ScpMediaTypeSlots result = new ScpMediaTypeSlots();
            result.EnsureCollectionPropertiesCreated();
            for (ushort slot = 0; slot < NumberOfSlots; slot++) {
                var entry = new ScpMediaTypeSlot();
                entry.Slot = slot;
                result.Entry.Add(entry);
            }
            return result;
        }

        
        [System.Runtime.Serialization.OnDeserialized()]
        private void OnDeserializedMethod(System.Runtime.Serialization.StreamingContext context) {
            this.EnsureCollectionPropertiesCreated();
        }

        public void EnsureCollectionPropertiesCreated() {
            if (this.Entry == null) {
                this.Entry = new System.Collections.ObjectModel.ObservableCollection<ScpMediaTypeSlot>();
            }
        }
        
        /// <remarks/>
        public ScpMediaTypeSlots() {
            this._scpHeader = new LantavoHeader();
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMember()]
        public LantavoHeader ScpHeader {
            get {
                return this._scpHeader;
            }
            set {
                if ((object.ReferenceEquals(this._scpHeader, value) != true)) {
                    if (((this._scpHeader == null) 
                                || (this._scpHeader.Equals(value) != true))) {
                        this._scpHeader = value;
                        this.OnPropertyChanged("ScpHeader");
                    }
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Entry")]
        [System.Runtime.Serialization.DataMember()]
        public System.Collections.ObjectModel.ObservableCollection<ScpMediaTypeSlot> Entry {
            get {
                return this._entry;
            }
            set {
                if ((object.ReferenceEquals(this._entry, value) != true)) {
                    if (((this._entry == null) 
                                || (this._entry.Equals(value) != true))) {
                        this._entry = value;
                        this.OnPropertyChanged("Entry");
                    }
                }
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public virtual void OnPropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler PropertyChanged = this.PropertyChanged;
            if (PropertyChanged != null) {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}

#pragma warning restore 1591
