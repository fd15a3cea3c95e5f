namespace De.Lantavo.Common.Model {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/LantavoXml.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/LantavoXml.xsd", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name="LantavoOpenApiPrintDensityAssignment", Namespace="http://tempuri.org/LantavoXml.xsd")]
    public class LantavoOpenApiPrintDensityAssignment : object, System.ComponentModel.INotifyPropertyChanged {
        private LantavoOpenApiPrintDensity _mode;

        private short _valueK;

        private short _valueC;

        private short _valueM;

        private short _valueY;

        /// <summary>
        /// Gets or sets a value that indicates the mode
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMember()]
        public LantavoOpenApiPrintDensity Mode {
            get {
                return this._mode;
            }
            set {
                if ((this._mode.Equals(value) != true)) {
                    this._mode = value;
                    this.OnPropertyChanged("Mode");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value that indicates the print density for plane K.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMember()]
        public short ValueK {
            get {
                return this._valueK;
            }
            set {
                if ((this._valueK.Equals(value) != true)) {
                    this._valueK = value;
                    this.OnPropertyChanged("ValueK");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value that indicates the print density for plane C.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMember()]
        public short ValueC {
            get {
                return this._valueC;
            }
            set {
                if ((this._valueC.Equals(value) != true)) {
                    this._valueC = value;
                    this.OnPropertyChanged("ValueC");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value that indicates the print density for plane M.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMember()]
        public short ValueM {
            get {
                return this._valueM;
            }
            set {
                if ((this._valueM.Equals(value) != true)) {
                    this._valueM = value;
                    this.OnPropertyChanged("ValueM");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value that indicates the print density for plane Y.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMember()]
        public short ValueY {
            get {
                return this._valueY;
            }
            set {
                if ((this._valueY.Equals(value) != true)) {
                    this._valueY = value;
                    this.OnPropertyChanged("ValueY");
                }
            }
        }

        public bool ValueEquals(LantavoOpenApiPrintDensityAssignment other) {
            if (other == null) {
                return false;
            }
            else {
                if ((object.ReferenceEquals(this, other) == true)) {
                    return true;
                }
                else {
                    if ((this.GetType() != other.GetType())) {
                        return false;
                    }
                    else {
                        if ((this.ValueK != other.ValueK)) {
                            return false;
                        }
                        else {
                            if ((this.ValueC != other.ValueC)) {
                                return false;
                            }
                            else {
                                if ((this.ValueM != other.ValueM)) {
                                    return false;
                                }
                                else {
                                    if ((this.ValueY != other.ValueY)) {
                                        return false;
                                    }
                                    else {
                                        return true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Copies the print density values of the planes K, C, M and Y from the given object into this instance.
        /// </summary>
        /// <param name="other">The object to copy the values from</param>
        /// <exception cref="System.ArgumentNullException"><paramref name="other" /> is <see langword="null" /></exception>
        public void Merge(LantavoOpenApiPrintDensityAssignment other) {
            if (other == null) {
                throw new System.ArgumentNullException("other");
            }
            else {
                this.ValueK = other.ValueK;
                this.ValueC = other.ValueC;
                this.ValueM = other.ValueM;
                this.ValueY = other.ValueY;
            }
        }

        public void SetAllValues(short value) {
            this.ValueK = value;
            this.ValueC = value;
            this.ValueM = value;
            this.ValueY = value;
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public virtual void OnPropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
