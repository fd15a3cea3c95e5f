using System.ComponentModel;

namespace De.Lantavo.Common.Model {
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/LantavoXml.xsd")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LantavoDitherParameterMetaInfoFloat", Namespace="http://tempuri.org/LantavoXml.xsd")]
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    public class LantavoDitherParameterMetaInfoFloat : LantavoDitherParameterMetaInfo {
        private double _minimumValue;
        private double _maximumValue;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMember]
        public double MinimumValue {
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
        public double MaximumValue {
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
