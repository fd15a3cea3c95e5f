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
    [System.Runtime.Serialization.DataContractAttribute(Name="ScpOpenApiPrintSpeedEntry", Namespace="http://tempuri.org/ScpXml.xsd")]
    [XmlTypeAttribute(Namespace="http://tempuri.org/ScpXml.xsd")]
    [XmlRootAttribute(Namespace="http://tempuri.org/ScpXml.xsd", IsNullable=true)]
    public class ScpOpenApiPrintSpeedEntry : INotifyPropertyChanged {
        
        private int _mediaType;
        
        private int _colorSpeed;
        
        private int _monoSpeed;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [XmlAttributeAttribute()]
        public int MediaType {
            get {
                return this._mediaType;
            }
            set {
                if ((this._mediaType.Equals(value) != true))
                {
                    this._mediaType = value;
                    this.OnPropertyChanged("MediaType");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [XmlAttributeAttribute()]
        public int ColorSpeed {
            get {
                return this._colorSpeed;
            }
            set {
                if ((this._colorSpeed.Equals(value) != true))
                {
                    this._colorSpeed = value;
                    this.OnPropertyChanged("ColorSpeed");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [XmlAttributeAttribute()]
        public int MonoSpeed {
            get {
                return this._monoSpeed;
            }
            set {
                if ((this._monoSpeed.Equals(value) != true))
                {
                    this._monoSpeed = value;
                    this.OnPropertyChanged("MonoSpeed");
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
