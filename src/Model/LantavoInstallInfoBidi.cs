namespace De.Lantavo.Common.Model {

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/ScpXml.xsd")]
    [System.Runtime.Serialization.DataContract(Name = "ScpInstallInfoBidi", Namespace = "http://tempuri.org/ScpXml.xsd")]
    public class LantavoInstallInfoBidi : object, System.ComponentModel.INotifyPropertyChanged {
    
        private bool _installed;
    
        /// <summary>
        ///     The <see cref="Installed" /> property's name.
        /// </summary>
        public const string InstalledPropertyName = "Installed";

        private LantavoUpdateMode _updateMode;

        #region Value Compare and Merge member functions
        public bool ValueEquals(LantavoInstallInfoBidi other)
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
            if (Installed != other.Installed)
            {
                return false;
            }
            if (UpdateMode != other.UpdateMode)
            {
                return false;
            }
            return true;
        }

        public void Merge(LantavoInstallInfoBidi other, LantavoUpdateMode updateMode)
        {
            if (other == null)
            {
                throw new global::System.ArgumentNullException("other");
            }
            if (UpdateMode == updateMode)
            {
                Installed = other.Installed;
            }
        }

        public void ResetContent(LantavoUpdateMode updateMode)
        {
            if (UpdateMode == updateMode)
            {
                Installed = default(bool);
            }
        }
        #endregion



        public LantavoInstallInfoBidi() {
            this._updateMode = LantavoUpdateMode.Bidi;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMember()]
        public bool Installed {
            get {
                return this._installed;
            }
            set {
                if ((this._installed.Equals(value) != true)) {
                    this._installed = value;
                    this.OnPropertyChanged(InstalledPropertyName);
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(LantavoUpdateMode.Bidi)]
        [System.Runtime.Serialization.DataMember()]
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
