#pragma warning disable 1591

namespace De.Lantavo.Common.Model {
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/ScpXml.xsd")]
    [DataContract(Name = "ScpFirmwareInfo", Namespace = "http://tempuri.org/ScpXml.xsd")]
    public class LantavoFirmwareInfo : object, System.ComponentModel.INotifyPropertyChanged {
    
        private string _firmwareVersion;
    
        private System.Nullable<System.DateTime> _lastUpdate;
    
        private LantavoUpdateMode _updateMode;

        #region Value Compare and Merge member functions
        public bool ValueEquals(LantavoFirmwareInfo other)
        {
            if (other == null)
            {
                return false;
            }
            if (object.ReferenceEquals(this, other))
            {
                return true;
            }
            if (GetType() != other.GetType())
            {
                return false;
            }
            if (!string.Equals(FirmwareVersion, other.FirmwareVersion, StringComparison.Ordinal))
            {
                return false;
            }
            if (LastUpdate != other.LastUpdate)
            {
                return false;
            }
            if (UpdateMode != other.UpdateMode)
            {
                return false;
            }
            return true;
        }

        public void Merge(LantavoFirmwareInfo other, LantavoUpdateMode updateMode)
        {
            if (other == null)
            {
                throw new global::System.ArgumentNullException("other");
            }
            if (UpdateMode == updateMode)
            {
                FirmwareVersion = other.FirmwareVersion;
                LastUpdate = other.LastUpdate;
            }
        }

        public void ResetContent(LantavoUpdateMode updateMode)
        {
            if (UpdateMode == updateMode)
            {
                FirmwareVersion = string.Empty;
                LastUpdate = default(global::System.DateTime);
            }
        }
        #endregion



        public LantavoFirmwareInfo() {
            this._firmwareVersion = "";
            this._updateMode = LantavoUpdateMode.Bidi;
        }
        
        /// <remarks/>
        [DefaultValue("")]
        [DataMember()]
        public string FirmwareVersion {
            get {
                return this._firmwareVersion;
            }
            set {
                if ((this._firmwareVersion == value))
                {
                    return;
                }
                if (((this._firmwareVersion == null) 
                            || (this._firmwareVersion.Equals(value) != true)))
                {
                    this._firmwareVersion = value;
                    this.OnPropertyChanged("FirmwareVersion");
                }
            }
        }
        
        /// <remarks/>
        [DataMember()]
        public System.DateTime LastUpdate {
            get {
                if ((this._lastUpdate.HasValue == true)) {
                    return this._lastUpdate.Value;
                }
                else {
                    return default(global::System.DateTime);
                }
            }
            set {
                if ((this._lastUpdate.Equals(value) != true)) {
                    this._lastUpdate = value;
                    this.OnPropertyChanged("LastUpdate");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LastUpdateSpecified {
            get {
                return this._lastUpdate.HasValue;
            }
            set {
                if ((value == false)) {
                    this._lastUpdate = default(global::System.Nullable<System.DateTime>);
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(LantavoUpdateMode.Bidi)]
        [DataMember()]
        public LantavoUpdateMode UpdateMode {
            get {
                return this._updateMode;
            }
            set {
                if ((this._updateMode.Equals(value) != true)) {
                    this._updateMode = value;
                    this.OnPropertyChanged("UpdateMode");
                }
            }
        }
        
        /// <remarks/>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        public virtual void OnPropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler evt = this.PropertyChanged;
            if ((evt != null)) {
                evt(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}

#pragma warning restore 1591
