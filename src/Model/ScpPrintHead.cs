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
    [System.Runtime.Serialization.DataContractAttribute(Name="ScpPrintHead", Namespace="http://tempuri.org/ScpXml.xsd")]
    [XmlTypeAttribute(Namespace="http://tempuri.org/ScpXml.xsd")]
    public class ScpPrintHead : INotifyPropertyChanged {
        
        private ScpHardwareProductInfo _productInfo;
        
        private ObservableCollection<LantavoColorantColor> _color;
        
        private ScpPrintHeadErrors _errors;
        
        private ScpPrintHeadWarnings _warnings;
        
        private string _index;
        
        public ScpPrintHead() {
            this._index = "0";
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ScpHardwareProductInfo ProductInfo {
            get {
                return this._productInfo;
            }
            set {
                if ((object.ReferenceEquals(this._productInfo, value) != true)) {
                    if (((_productInfo == null) 
                                || (_productInfo.Equals(value) != true))) {
                        this._productInfo = value;
                        this.OnPropertyChanged("ProductInfo");
                    }
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [XmlElementAttribute("Color")]
        public ObservableCollection<LantavoColorantColor> Color {
            get {
                return this._color;
            }
            set {
                if ((object.ReferenceEquals(this._color, value) != true)) {
                    if (((_color == null) 
                                || (_color.Equals(value) != true))) {
                        this._color = value;
                        this.OnPropertyChanged("Color");
                    }
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ScpPrintHeadErrors Errors {
            get {
                return this._errors;
            }
            set {
                if ((this._errors.Equals(value) != true))
                {
                    this._errors = value;
                    this.OnPropertyChanged("Errors");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ScpPrintHeadWarnings Warnings {
            get {
                return this._warnings;
            }
            set {
                if ((this._warnings.Equals(value) != true))
                {
                    this._warnings = value;
                    this.OnPropertyChanged("Warnings");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [XmlAttributeAttribute(DataType="nonNegativeInteger")]
        [DefaultValueAttribute("0")]
        public string Index {
            get {
                return this._index;
            }
            set {
                if ((object.ReferenceEquals(this._index, value) != true)) {
                    if (((_index == null) 
                                || (_index.Equals(value) != true))) {
                        this._index = value;
                        this.OnPropertyChanged("Index");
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
