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
    [System.Runtime.Serialization.DataContractAttribute(Name="ScpPrinterDescription", Namespace="http://tempuri.org/ScpXml.xsd")]
    [XmlTypeAttribute(Namespace="http://tempuri.org/ScpXml.xsd")]
    public class ScpPrinterDescription : INotifyPropertyChanged {
        
        private string _model;
        
        private string _vendor;
        
        private string _displayName;
        
        private bool _supportsColor;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [XmlAttributeAttribute()]
        public string Model {
            get {
                return this._model;
            }
            set {
                if ((object.ReferenceEquals(this._model, value) != true)) {
                    if (((_model == null) 
                                || (_model.Equals(value) != true))) {
                        this._model = value;
                        this.OnPropertyChanged("Model");
                    }
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [XmlAttributeAttribute()]
        public string Vendor {
            get {
                return this._vendor;
            }
            set {
                if ((object.ReferenceEquals(this._vendor, value) != true)) {
                    if (((_vendor == null) 
                                || (_vendor.Equals(value) != true))) {
                        this._vendor = value;
                        this.OnPropertyChanged("Vendor");
                    }
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [XmlAttributeAttribute()]
        public string DisplayName {
            get {
                return this._displayName;
            }
            set {
                if ((object.ReferenceEquals(this._displayName, value) != true)) {
                    if (((_displayName == null) 
                                || (_displayName.Equals(value) != true))) {
                        this._displayName = value;
                        this.OnPropertyChanged("DisplayName");
                    }
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [XmlAttributeAttribute()]
        public bool SupportsColor {
            get {
                return this._supportsColor;
            }
            set {
                if ((this._supportsColor.Equals(value) != true))
                {
                    this._supportsColor = value;
                    this.OnPropertyChanged("SupportsColor");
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
