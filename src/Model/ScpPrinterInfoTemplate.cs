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
    [System.Runtime.Serialization.DataContractAttribute(Name="ScpPrinterInfoTemplate", Namespace="http://tempuri.org/ScpXml.xsd")]
    [XmlTypeAttribute(Namespace="http://tempuri.org/ScpXml.xsd")]
    public class ScpPrinterInfoTemplate : INotifyPropertyChanged {
        
        private long _id;
        
        private string _mediaPath;
        
        private string _basePath;
        
        private string _bidiPath;
        
        private string _resourcePath;
        
        private string _mediaTemplatesPath;
        
        private long _mediaGroupId;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [XmlAttributeAttribute()]
        public long Id {
            get {
                return this._id;
            }
            set {
                if ((this._id.Equals(value) != true))
                {
                    this._id = value;
                    this.OnPropertyChanged("Id");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [XmlAttributeAttribute()]
        public string MediaPath {
            get {
                return this._mediaPath;
            }
            set {
                if ((object.ReferenceEquals(this._mediaPath, value) != true)) {
                    if (((_mediaPath == null) 
                                || (_mediaPath.Equals(value) != true))) {
                        this._mediaPath = value;
                        this.OnPropertyChanged("MediaPath");
                    }
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [XmlAttributeAttribute()]
        public string BasePath {
            get {
                return this._basePath;
            }
            set {
                if ((object.ReferenceEquals(this._basePath, value) != true)) {
                    if (((_basePath == null) 
                                || (_basePath.Equals(value) != true))) {
                        this._basePath = value;
                        this.OnPropertyChanged("BasePath");
                    }
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [XmlAttributeAttribute()]
        public string BidiPath {
            get {
                return this._bidiPath;
            }
            set {
                if ((object.ReferenceEquals(this._bidiPath, value) != true)) {
                    if (((_bidiPath == null) 
                                || (_bidiPath.Equals(value) != true))) {
                        this._bidiPath = value;
                        this.OnPropertyChanged("BidiPath");
                    }
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [XmlAttributeAttribute()]
        public string ResourcePath {
            get {
                return this._resourcePath;
            }
            set {
                if ((object.ReferenceEquals(this._resourcePath, value) != true)) {
                    if (((_resourcePath == null) 
                                || (_resourcePath.Equals(value) != true))) {
                        this._resourcePath = value;
                        this.OnPropertyChanged("ResourcePath");
                    }
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [XmlAttributeAttribute()]
        public string MediaTemplatesPath {
            get {
                return this._mediaTemplatesPath;
            }
            set {
                if ((object.ReferenceEquals(this._mediaTemplatesPath, value) != true)) {
                    if (((_mediaTemplatesPath == null) 
                                || (_mediaTemplatesPath.Equals(value) != true))) {
                        this._mediaTemplatesPath = value;
                        this.OnPropertyChanged("MediaTemplatesPath");
                    }
                }
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [XmlAttributeAttribute()]
        public long MediaGroupId {
            get {
                return this._mediaGroupId;
            }
            set {
                if ((this._mediaGroupId.Equals(value) != true))
                {
                    this._mediaGroupId = value;
                    this.OnPropertyChanged("MediaGroupId");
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
