using System.ComponentModel;

namespace De.Lantavo.Common.Model {
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/LantavoXml.xsd")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LantavoDitherParameterMetaInfoInt", Namespace="http://tempuri.org/LantavoXml.xsd")]
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    public class LantavoDitherParameterMetaInfoInt : LantavoDitherParameterMetaInfo {
        private int _minimumValue;
        private int _maximumValue;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMember]
        public int MinimumValue {
            get { return this._minimumValue; }
            set {
                if ((this._minimumValue.Equals(value) != true)) {
                    this._minimumValue = value;
                    this.OnPropertyChanged("MinimumValue");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMember]
        public int MaximumValue {
            get { return this._maximumValue; }
            set {
                if ((this._maximumValue.Equals(value) != true)) {
                    this._maximumValue = value;
                    this.OnPropertyChanged("MaximumValue");
                }
            }
        }
    }
}
