#pragma warning disable 1591

namespace De.Lantavo.Common {
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/ScpXml.xsd")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "ScpMediaTypeSlot", Namespace = "http://tempuri.org/ScpXml.xsd")]
    public class ScpMediaTypeSlot : De.Lantavo.Common.Model.ILantavoLocalizedDisplayName, Model.ILantavoLocalizedDisplayNameReadOnly, System.ComponentModel.INotifyPropertyChanged {
        
        private ushort _slot;
        
        private int _mediaType;
        
        private bool _isFactoryDefault;
        
        private string _displayName;
        
        private string _localizationKey;

        public bool ValueEquals(ScpMediaTypeSlot other) {
            return true
                && this.Slot == other.Slot
                && this.MediaType == other.MediaType
                && this.IsFactoryDefault == other.IsFactoryDefault
                && this.DisplayName == other.DisplayName
                && this.LocalizationKey == other.LocalizationKey
                ;
        }

        /// <summary>
        /// Compares all properties except any reference IDs.
        /// </summary>
        public bool ContentEquals(ScpMediaTypeSlot other) {
            return this.ValueEquals(other);
        }

        /// <summary>
        /// Copies (and overwrites!) the content of all properties from the source entry except any reference IDs.
        /// </summary>
        public bool CopyContentFrom(ScpMediaTypeSlot sourceEntry) {
            if (sourceEntry == null) {
                return false;
            }
            this.Slot = sourceEntry.Slot;
            this.MediaType = sourceEntry.MediaType;
            this.IsFactoryDefault = sourceEntry.IsFactoryDefault;
            this.DisplayName = sourceEntry.DisplayName;
            this.LocalizationKey = sourceEntry.LocalizationKey;
            return true;
        }
	
		public override string ToString() {
    		return string.Format(System.Globalization.CultureInfo.InvariantCulture, "DisplayName={0}, Slot={1}, MediaType={2}, IsFactoryDefault={3}", DisplayName, Slot, MediaType, IsFactoryDefault);
		}
        
        /// <remarks/>
        public ScpMediaTypeSlot() {
            this._isFactoryDefault = false;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMember()]
        public ushort Slot {
            get {
                return this._slot;
            }
            set {
                if ((this._slot.Equals(value) != true)) {
                    this._slot = value;
                    this.OnPropertyChanged("Slot");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMember()]
        public int MediaType {
            get {
                return this._mediaType;
            }
            set {
                if ((this._mediaType.Equals(value) != true)) {
                    this._mediaType = value;
                    this.OnPropertyChanged("MediaType");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        [System.Runtime.Serialization.DataMember()]
        public bool IsFactoryDefault {
            get {
                return this._isFactoryDefault;
            }
            set {
                if ((this._isFactoryDefault.Equals(value) != true)) {
                    this._isFactoryDefault = value;
                    this.OnPropertyChanged("IsFactoryDefault");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMember()]
        public string DisplayName {
            get {
                return this._displayName;
            }
            set {
                if ((object.ReferenceEquals(this._displayName, value) != true)) {
                    if (((this._displayName == null) 
                                || (this._displayName.Equals(value) != true))) {
                        this._displayName = value;
                        this.OnPropertyChanged("DisplayName");
                    }
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMember()]
        public string LocalizationKey {
            get {
                return this._localizationKey;
            }
            set {
                if ((object.ReferenceEquals(this._localizationKey, value) != true)) {
                    if (((this._localizationKey == null) 
                                || (this._localizationKey.Equals(value) != true))) {
                        this._localizationKey = value;
                        this.OnPropertyChanged("LocalizationKey");
                    }
                }
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        public virtual void OnPropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler PropertyChanged = this.PropertyChanged;
            if (PropertyChanged != null) {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}

#pragma warning restore 1591
