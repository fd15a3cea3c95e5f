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
    [System.Runtime.Serialization.DataContractAttribute(Name="ScpExtraCartridge", Namespace="http://tempuri.org/ScpXml.xsd")]
    [XmlTypeAttribute(Namespace="http://tempuri.org/ScpXml.xsd")]
    public class LantavoExtraCartridge : ScpCartridgeBase {
        
        private System.Nullable<ScpExtraCartridgeType> _type;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [XmlAttributeAttribute()]
        public ScpExtraCartridgeType Type
        {
            get {
                if ((_type.HasValue == true)) {
                    return _type.Value;
                }
                else {
                    return ScpExtraCartridgeType.Unknown;
                }
            }
            set {
                if ((this._type.Equals(value) != true))
                {
                    this._type = value;
                    this.OnPropertyChanged("Type");
                }
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool TypeSpecified {
            get {
                return this._type.HasValue;
            }
            set {
                if ((value == false)) {
                    this._type = new System.Nullable<ScpExtraCartridgeType>();
                }
            }
        }
    }
}
