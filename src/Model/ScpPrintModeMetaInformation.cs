using System;
using System.CodeDom.Compiler;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Runtime.Serialization;
namespace De.Lantavo.Common.Model {
        [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/ScpXml.xsd")]
        [System.Xml.Serialization.XmlRootAttribute("PrintModeMetaInfo", Namespace="http://tempuri.org/ScpXml.xsd", IsNullable=false)]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [DataContractAttribute(Name = "ScpPrintModeMetaInformation", Namespace = "http://tempuri.org/ScpXml.xsd")]
        public class ScpPrintModeMetaInformation : INotifyPropertyChanged {
            
            private LantavoHeader _scpHeader;

            private ObservableCollection<LantavoPrintModeMetaInformationEntry> _ditherPatternMetaInformation;
            
            public ScpPrintModeMetaInformation() {
                this._ditherPatternMetaInformation = new ObservableCollection<LantavoPrintModeMetaInformationEntry>();
                this._scpHeader = new LantavoHeader();
            }

            [DataMemberAttribute()]
            public LantavoHeader ScpHeader {
                get {
                    return this._scpHeader;
                }
                set {
                    if ((object.ReferenceEquals(this._scpHeader, value) == true)) {
                        return;
                    }
                    if ((this._scpHeader == null || Equals(this._scpHeader, value) == false)) {
                        this._scpHeader = value;
                        this.OnPropertyChanged("ScpHeader");
                    }
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute("DitherPatternMetaInformation")]
            [DataMemberAttribute()]
            public ObservableCollection<LantavoPrintModeMetaInformationEntry> DitherPatternMetaInformation {
                get {
                    return this._ditherPatternMetaInformation;
                }
                set {
                    if ((object.ReferenceEquals(this._ditherPatternMetaInformation, value) == true)) {
                        return;
                    }
                    if ((this._ditherPatternMetaInformation == null || Equals(this._ditherPatternMetaInformation, value) == false)) {
                        this._ditherPatternMetaInformation = value;
                        this.OnPropertyChanged("DitherPatternMetaInformation");
                    }
                }
            }
            
            public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

            public virtual void OnPropertyChanged(string propertyName) {
                System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
                if (propertyChanged != null)
                {
                    propertyChanged(this, new PropertyChangedEventArgs(propertyName));
                }
            }
        }
}
