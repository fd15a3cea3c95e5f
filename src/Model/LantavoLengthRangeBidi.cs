namespace De.Lantavo.Common.Model {

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/ScpXml.xsd")]
    [System.Runtime.Serialization.DataContract(Name = "ScpLengthRangeBidi", Namespace = "http://tempuri.org/ScpXml.xsd")]
    public class LantavoLengthRangeBidi : ScpLengthRange {
    
        private LantavoUpdateMode _updateMode;

        #region Value Compare and Merge member functions
        public bool ValueEquals(LantavoLengthRangeBidi other)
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
            if (Minimum != other.Minimum)
            {
                return false;
            }
            if (Maximum != other.Maximum)
            {
                return false;
            }
            if (UpdateMode != other.UpdateMode)
            {
                return false;
            }
            return true;
        }
        public void Merge(LantavoLengthRangeBidi other, LantavoUpdateMode updateMode)
        {
            if (other == null)
            {
                throw new global::System.ArgumentNullException("other");
            }
            if (UpdateMode == updateMode)
            {
                Maximum = other.Maximum;
                Minimum = other.Minimum;
            }
        }

        public void ResetContent(LantavoUpdateMode updateMode)
        {
            if (UpdateMode == updateMode)
            {
                Maximum = default(global::System.Double);
                Minimum = default(global::System.Double);
            }
        }
        #endregion


        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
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

    }
}
