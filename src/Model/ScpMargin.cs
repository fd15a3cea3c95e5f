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
    [System.Runtime.Serialization.DataContractAttribute(Name="ScpMargin", Namespace="http://tempuri.org/ScpXml.xsd")]
    [XmlTypeAttribute(Namespace="http://tempuri.org/ScpXml.xsd")]
    public class ScpMargin : INotifyPropertyChanged {
        
        private float _left;
        
        private float _right;
        
        private float _top;
        
        private float _bottom;
        
        private ScpSizeTuple _offset;
        
        private ScpMarginType _type;
        
        public ScpMargin() {
            this._offset = new ScpSizeTuple();
            this._type = ScpMarginType.Default;
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public float Left {
            get {
                return this._left;
            }
            set {
                if ((this._left.Equals(value) != true))
                {
                    this._left = value;
                    this.OnPropertyChanged("Left");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public float Right {
            get {
                return this._right;
            }
            set {
                if ((this._right.Equals(value) != true))
                {
                    this._right = value;
                    this.OnPropertyChanged("Right");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public float Top {
            get {
                return this._top;
            }
            set {
                if ((this._top.Equals(value) != true))
                {
                    this._top = value;
                    this.OnPropertyChanged("Top");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public float Bottom {
            get {
                return this._bottom;
            }
            set {
                if ((this._bottom.Equals(value) != true))
                {
                    this._bottom = value;
                    this.OnPropertyChanged("Bottom");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ScpSizeTuple Offset {
            get {
                return this._offset;
            }
            set {
                if ((object.ReferenceEquals(this._offset, value) != true)) {
                    if (((_offset == null) 
                                || (_offset.Equals(value) != true))) {
                        this._offset = value;
                        this.OnPropertyChanged("Offset");
                    }
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [XmlAttributeAttribute()]
        [DefaultValueAttribute(ScpMarginType.Default)]
        public ScpMarginType Type {
            get {
                return this._type;
            }
            set {
                if ((this._type.Equals(value) != true))
                {
                    this._type = value;
                    this.OnPropertyChanged("Type");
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
