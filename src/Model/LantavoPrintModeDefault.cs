using System.ComponentModel;

namespace De.Lantavo.Common.Model {
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/LantavoXml.xsd")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LantavoPrintModeDefault", Namespace="http://tempuri.org/LantavoXml.xsd")]
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    public class LantavoPrintModeDefault : INotifyPropertyChanged {
        private LantavoPrintModeColorManagement _colorManagementParameter;

        private LantavoPrintModeCmykProcessing _cmykProcessing;

        private LantavoPrintModeColorSeparation _colorSeparation;

        private LantavoPrintModeDithering _dithering;

        private LantavoPrintModeOverlapping _overlap;

        private int? _imageEnhancement;

        public LantavoPrintModeDefault() {
            this._overlap = new LantavoPrintModeOverlapping();
            this._dithering = new LantavoPrintModeDithering();
            this._colorSeparation = new LantavoPrintModeColorSeparation();
            this._cmykProcessing = new LantavoPrintModeCmykProcessing();
            this._colorManagementParameter = new LantavoPrintModeColorManagement();
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMember]
        public LantavoPrintModeColorManagement ColorManagementParameter {
            get { return this._colorManagementParameter; }
            set {
                if ((this._colorManagementParameter == value)) {
                    return;
                }

                if ((((this._colorManagementParameter == null) 
                            || (this._colorManagementParameter.Equals(value) != true)))) {
                    this._colorManagementParameter = value;
                    this.OnPropertyChanged("ColorManagementParameter");
                }
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMember]
        public LantavoPrintModeCmykProcessing CmykProcessing {
            get { return this._cmykProcessing; }
            set {
                if ((this._cmykProcessing == value)) {
                    return;
                }

                if ((((this._cmykProcessing == null) 
                            || (this._cmykProcessing.Equals(value) != true)))) {
                    this._cmykProcessing = value;
                    this.OnPropertyChanged("CmykProcessing");
                }
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMember]
        public LantavoPrintModeColorSeparation ColorSeparation {
            get { return this._colorSeparation; }
            set {
                if ((this._colorSeparation == value)) {
                    return;
                }

                if ((((this._colorSeparation == null) 
                            || (this._colorSeparation.Equals(value) != true)))) {
                    this._colorSeparation = value;
                    this.OnPropertyChanged("ColorSeparation");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMember]
        public LantavoPrintModeDithering Dithering {
            get { return this._dithering; }
            set {
                if ((this._dithering == value)) {
                    return;
                }

                if ((((this._dithering == null) 
                            || (this._dithering.Equals(value) != true)))) {
                    this._dithering = value;
                    this.OnPropertyChanged("Dithering");
                }
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMember]
        public LantavoPrintModeOverlapping Overlap {
            get { return this._overlap; }
            set {
                if ((this._overlap == value)) {
                    return;
                }

                if ((((this._overlap == null) 
                            || (this._overlap.Equals(value) != true)))) {
                    this._overlap = value;
                    this.OnPropertyChanged("Overlap");
                }
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMember]
        public int ImageEnhancement {
            get {
                if (this._imageEnhancement.HasValue) {
                    return this._imageEnhancement.Value;
                }
                return default(int);
            }
            set {
                if ((this._imageEnhancement.Equals(value) != true)) {
                    this._imageEnhancement = value;
                    this.OnPropertyChanged("ImageEnhancement");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ImageEnhancementSpecified {
            get {
                return this._imageEnhancement.HasValue;
            }
            set {
                if ((value == false)) {
                    this._imageEnhancement = default(int?);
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
