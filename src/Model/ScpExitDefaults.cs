namespace De.Lantavo.Common.Model
{
    using System;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using System.Security.Cryptography.X509Certificates;
    using System.Security.Cryptography;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/ScpXml.xsd")]
    [DataContract(
        Name = "ScpExitDefaults",
        Namespace = "http://tempuri.org/ScpXml.xsd")]
    public class ScpExitDefaults : INotifyPropertyChanged
    {
        public const string InactiveExitTraysPropertyName = "InactiveExitTrays";

        public const string DefaultPropertyName = "Default";

        private ScpExitTrayLocation _default;

        private System.Nullable<ScpExitTrayLocation> _inactiveExitTrays;

        private LantavoUpdateMode _updateMode;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DefaultValue(ScpExitTrayLocation.Default)]
        [DataMember]
        public ScpExitTrayLocation Default
        {
            get
            {
                return this._default;
            }
            set
            {
                if ((this._default.Equals(value) != true))
                {
                    this._default = value;
                    this.OnPropertyChanged("Default");
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DataMember]
        public ScpExitTrayLocation InactiveExitTrays
        {
            get
            {
                if (this._inactiveExitTrays.HasValue)
                {
                    return this._inactiveExitTrays.Value;
                }
                return default(ScpExitTrayLocation);
            }
            set
            {
                if ((this._inactiveExitTrays.Equals(value) != true))
                {
                    this._inactiveExitTrays = value;
                    this.OnPropertyChanged("InactiveExitTrays");
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InactiveExitTraysSpecified
        {
            get
            {
                return this._inactiveExitTrays.HasValue;
            }
            set
            {
                if ((value == false))
                {
                    this._inactiveExitTrays = default(System.Nullable<ScpExitTrayLocation>);
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DefaultValue(LantavoUpdateMode.Bidi)]
        [DataMember]
        public LantavoUpdateMode UpdateMode
        {
            get
            {
                return this._updateMode;
            }
            set
            {
                if ((this._updateMode.Equals(value) != true))
                {
                    this._updateMode = value;
                    this.OnPropertyChanged("UpdateMode");
                }
            }
        }
        
        public void Merge(ScpExitDefaults other)
        {
            if (other == null)
            {
                throw new ArgumentNullException("other");
            }
            this.Default = other.Default;
            if (other.InactiveExitTraysSpecified)
            {
                this.InactiveExitTrays = other.InactiveExitTrays;
            }
        }

        public ScpExitDefaults()
        {
            _default = ScpExitTrayLocation.Default;
            _updateMode = LantavoUpdateMode.Bidi;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
