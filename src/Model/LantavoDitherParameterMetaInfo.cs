using System.ComponentModel;

namespace De.Lantavo.Common.Model {
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LantavoDitherParameterMetaInfoFloat))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LantavoDitherParameterMetaInfoColor))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LantavoDitherParameterMetaInfoInt))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/LantavoXml.xsd")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LantavoDitherParameterMetaInfo", Namespace="http://tempuri.org/LantavoXml.xsd")]
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    public class LantavoDitherParameterMetaInfo : INotifyPropertyChanged {
        private LantavoPrintModeEditingLevel _editorLevel;
        private bool _calibrationRelevant;
        
        public LantavoDitherParameterMetaInfo() {
            this._calibrationRelevant = false;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMember]
        public LantavoPrintModeEditingLevel EditorLevel {
            get { return this._editorLevel; }
            set {
                if ((this._editorLevel.Equals(value) != true)) {
                    this._editorLevel = value;
                    this.OnPropertyChanged("EditorLevel");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        [System.Runtime.Serialization.DataMember]
        public bool CalibrationRelevant {
            get { return this._calibrationRelevant; }
            set {
                if ((this._calibrationRelevant.Equals(value) != true)) {
                    this._calibrationRelevant = value;
                    this.OnPropertyChanged("CalibrationRelevant");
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
