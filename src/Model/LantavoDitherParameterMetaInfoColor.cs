using System.ComponentModel;

namespace De.Lantavo.Common.Model {
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/LantavoXml.xsd")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LantavoDitherParameterMetaInfoColor", Namespace="http://tempuri.org/LantavoXml.xsd")]
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    public class LantavoDitherParameterMetaInfoColor : LantavoDitherParameterMetaInfo {
        private double _colorMinimumValue;

        private double _colorMaximumValue;

        private double _blackMinimumValue;

        private double _blackMaximumValue;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMember]
        public double ColorMinimumValue {
            get { return this._colorMinimumValue; }
            set {
                if ((this._colorMinimumValue.Equals(value) != true)) {
                    this._colorMinimumValue = value;
                    this.OnPropertyChanged("ColorMinimumValue");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMember]
        public double ColorMaximumValue {
            get { return this._colorMaximumValue; }
            set {
                if ((this._colorMaximumValue.Equals(value) != true)) {
                    this._colorMaximumValue = value;
                    this.OnPropertyChanged("ColorMaximumValue");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMember]
        public double BlackMinimumValue {
            get { return this._blackMinimumValue; }
            set {
                if ((this._blackMinimumValue.Equals(value) != true)) {
                    this._blackMinimumValue = value;
                    this.OnPropertyChanged("BlackMinimumValue");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMember]
        public double BlackMaximumValue {
            get { return this._blackMaximumValue; }
            set {
                if ((this._blackMaximumValue.Equals(value) != true)) {
                    this._blackMaximumValue = value;
                    this.OnPropertyChanged("BlackMaximumValue");
                }
            }
        }
    }
}
