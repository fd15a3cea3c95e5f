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
    [System.Runtime.Serialization.DataContractAttribute(Name="ScpPrintHeads", Namespace="http://tempuri.org/ScpXml.xsd")]
    [XmlTypeAttribute(Namespace="http://tempuri.org/ScpXml.xsd")]
    public class ScpPrintHeads : INotifyPropertyChanged {
        
        private ObservableCollection<ScpPrintHead> _printHead;
        
        private LantavoUpdateMode _updateMode;
        
        public ScpPrintHeads() {
            this._printHead = new ObservableCollection<ScpPrintHead>();
            this._updateMode = LantavoUpdateMode.Bidi;
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [XmlElementAttribute("PrintHead")]
        public ObservableCollection<ScpPrintHead> PrintHead {
            get {
                return this._printHead;
            }
            set {
                if ((object.ReferenceEquals(this._printHead, value) != true)) {
                    if (((_printHead == null) 
                                || (_printHead.Equals(value) != true))) {
                        this._printHead = value;
                        this.OnPropertyChanged("PrintHead");
                    }
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [XmlAttributeAttribute()]
        [DefaultValueAttribute(LantavoUpdateMode.Bidi)]
        public LantavoUpdateMode UpdateMode {
            get {
                return this._updateMode;
            }
            set {
                if ((this._updateMode.Equals(value) != true))
                {
                    this._updateMode = value;
                    this.OnPropertyChanged("UpdateMode");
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
