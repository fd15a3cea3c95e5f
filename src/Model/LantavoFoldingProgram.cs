namespace De.Lantavo.Common.Model {
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/LantavoXml.xsd")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "LantavoFoldingProgram", Namespace = "http://tempuri.org/LantavoXml.xsd")]
    public class LantavoFoldingProgram : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string _displayName;
        
        private int _index;
        
        public bool ValueEquals(LantavoFoldingProgram other) {
            if ((other == null)) {
                return false;
            }
            if ((object.ReferenceEquals(this, other) == true)) {
                return true;
            }
            if ((this.GetType() != other.GetType())) {
                return false;
            }
            if ((this.Index != other.Index)) {
                return false;
            }
            if ((this.DisplayName != other.DisplayName)) {
                return false;
            }
            return true;
        }

        public void Merge(LantavoFoldingProgram other) {

            if (other == null) {
                throw new System.ArgumentNullException(nameof(other));
            }

            this.Index = other.Index;
            this.DisplayName = other.DisplayName;
        }

        public override string ToString() {
            return this.DisplayName;
        }

        [System.Runtime.Serialization.DataMember()]
        [System.Xml.Serialization.XmlAttributeAttribute()]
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
        
        [System.Runtime.Serialization.DataMember()]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Index {
            get {
                return this._index;
            }
            set {
                if ((this._index.Equals(value) != true)) {
                    this._index = value;
                    this.OnPropertyChanged("Index");
                }
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        public virtual void OnPropertyChanged(string propertyName) {
            var propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
