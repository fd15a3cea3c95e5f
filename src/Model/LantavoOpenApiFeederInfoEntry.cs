using System;
using System.CodeDom.Compiler;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace De.Lantavo.Common.Model {
    /// <remarks/>
    [GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ScpOpenApiFeederInfoEntry", Namespace="http://tempuri.org/ScpXml.xsd")]
    [XmlTypeAttribute(Namespace="http://tempuri.org/ScpXml.xsd")]
    public class LantavoOpenApiFeederInfoEntry : INotifyPropertyChanged {
        
        private uint _index;
        
        private uint _deck;
        
        private ObservableCollection<uint> _activeWidthCodes;
        
        public LantavoOpenApiFeederInfoEntry() {
            this._activeWidthCodes = new ObservableCollection<uint>();
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [XmlAttributeAttribute()]
        public uint Index {
            get {
                return this._index;
            }
            set {
                if ((this._index.Equals(value) != true))
                {
                    this._index = value;
                    this.OnPropertyChanged("Index");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [XmlAttributeAttribute()]
        public uint Deck {
            get {
                return this._deck;
            }
            set {
                if ((this._deck.Equals(value) != true))
                {
                    this._deck = value;
                    this.OnPropertyChanged("Deck");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [XmlAttributeAttribute()]
        public ObservableCollection<uint> ActiveWidthCodes {
            get {
                return this._activeWidthCodes;
            }
            set {
                if ((object.ReferenceEquals(this._activeWidthCodes, value) != true)) {
                    if (((_activeWidthCodes == null) 
                                || (_activeWidthCodes.Equals(value) != true))) {
                        this._activeWidthCodes = value;
                        this.OnPropertyChanged("ActiveWidthCodes");
                    }
                }
            }
        }
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <remarks/>
        public virtual void OnPropertyChanged(string propertyName) {
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if ((handler != null)) {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
