using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace De.Lantavo.Common.Model {
    /// <remarks/>
    [GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ScpColorantDisplayColor", Namespace="http://tempuri.org/ScpXml.xsd")]
    [XmlTypeAttribute(Namespace="http://tempuri.org/ScpXml.xsd")]
    public class ScpColorantDisplayColor : INotifyPropertyChanged {
        
        private short _red;
        
        private short _green;
        
        private short _blue;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public short Red {
            get {
                return this._red;
            }
            set {
                if ((this._red.Equals(value) != true))
                {
                    this._red = value;
                    this.OnPropertyChanged("Red");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public short Green {
            get {
                return this._green;
            }
            set {
                if ((this._green.Equals(value) != true))
                {
                    this._green = value;
                    this.OnPropertyChanged("Green");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public short Blue {
            get {
                return this._blue;
            }
            set {
                if ((this._blue.Equals(value) != true))
                {
                    this._blue = value;
                    this.OnPropertyChanged("Blue");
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
