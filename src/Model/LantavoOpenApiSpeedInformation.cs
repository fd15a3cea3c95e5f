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
    [System.Runtime.Serialization.DataContractAttribute(Name="ScpOpenApiSpeedInformation", Namespace="http://tempuri.org/ScpXml.xsd")]
    [XmlTypeAttribute(Namespace="http://tempuri.org/ScpXml.xsd")]
    [XmlRootAttribute(Namespace="http://tempuri.org/ScpXml.xsd", IsNullable=true)]
    public class LantavoOpenApiSpeedInformation : INotifyPropertyChanged {
        
        private int _colorDepthChangeTime;
        
        private int _feederChangeTime;
        
        private int _pageGap;
        
        private ObservableCollection<ScpOpenApiPrintSpeedEntry> _printSpeed;
        
        private LantavoUpdateMode _updateMode;
        
        public LantavoOpenApiSpeedInformation() {
            this._printSpeed = new ObservableCollection<ScpOpenApiPrintSpeedEntry>();
            this._colorDepthChangeTime = 0;
            this._feederChangeTime = 0;
            this._pageGap = 0;
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ColorDepthChangeTime {
            get {
                return this._colorDepthChangeTime;
            }
            set {
                if ((this._colorDepthChangeTime.Equals(value) != true))
                {
                    this._colorDepthChangeTime = value;
                    this.OnPropertyChanged("ColorDepthChangeTime");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int FeederChangeTime {
            get {
                return this._feederChangeTime;
            }
            set {
                if ((this._feederChangeTime.Equals(value) != true))
                {
                    this._feederChangeTime = value;
                    this.OnPropertyChanged("FeederChangeTime");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PageGap {
            get {
                return this._pageGap;
            }
            set {
                if ((this._pageGap.Equals(value) != true))
                {
                    this._pageGap = value;
                    this.OnPropertyChanged("PageGap");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [XmlElementAttribute("PrintSpeed")]
        public ObservableCollection<ScpOpenApiPrintSpeedEntry> PrintSpeed {
            get {
                return this._printSpeed;
            }
            set {
                if ((object.ReferenceEquals(this._printSpeed, value) != true)) {
                    if (((_printSpeed == null) 
                                || (_printSpeed.Equals(value) != true))) {
                        this._printSpeed = value;
                        this.OnPropertyChanged("PrintSpeed");
                    }
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [XmlAttributeAttribute()]
        public LantavoUpdateMode UpdateMode {
            get {
                return this._updateMode;
            }
            set {
                if ((this._updateMode.Equals(value) != true))
                {
                    this._updateMode = value;
                    this.OnPropertyChanged("UpdateMode");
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
