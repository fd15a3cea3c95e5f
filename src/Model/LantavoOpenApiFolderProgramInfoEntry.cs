using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace De.Lantavo.Common.Model {
    /// <remarks/>
    [GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ScpOpenApiFolderProgramInfoEntry", Namespace="http://tempuri.org/ScpXml.xsd")]
    [XmlTypeAttribute(Namespace="http://tempuri.org/ScpXml.xsd")]
    [XmlRootAttribute(Namespace="http://tempuri.org/ScpXml.xsd", IsNullable=true)]
    public class LantavoOpenApiFolderProgramInfoEntry : INotifyPropertyChanged {
        
        private int _number;
        
        private bool _valid;
        
        private uint _bindingMargin;
        
        private uint _panelWidth;
        
        private uint _crossFoldLength;
        
        private string _programName;
        
        public LantavoOpenApiFolderProgramInfoEntry() {
            this._bindingMargin = ((uint)(0));
            this._panelWidth = ((uint)(0));
            this._crossFoldLength = ((uint)(0));
            this._programName = "";
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Number {
            get {
                return this._number;
            }
            set {
                if ((this._number.Equals(value) != true))
                {
                    this._number = value;
                    this.OnPropertyChanged("Number");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Valid {
            get {
                return this._valid;
            }
            set {
                if ((this._valid.Equals(value) != true))
                {
                    this._valid = value;
                    this.OnPropertyChanged("Valid");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [DefaultValueAttribute(typeof(uint), "0")]
        public uint BindingMargin {
            get {
                return this._bindingMargin;
            }
            set {
                if ((this._bindingMargin.Equals(value) != true))
                {
                    this._bindingMargin = value;
                    this.OnPropertyChanged("BindingMargin");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [DefaultValueAttribute(typeof(uint), "0")]
        public uint PanelWidth {
            get {
                return this._panelWidth;
            }
            set {
                if ((this._panelWidth.Equals(value) != true))
                {
                    this._panelWidth = value;
                    this.OnPropertyChanged("PanelWidth");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [DefaultValueAttribute(typeof(uint), "0")]
        public uint CrossFoldLength {
            get {
                return this._crossFoldLength;
            }
            set {
                if ((this._crossFoldLength.Equals(value) != true))
                {
                    this._crossFoldLength = value;
                    this.OnPropertyChanged("CrossFoldLength");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [DefaultValueAttribute("")]
        public string ProgramName {
            get {
                return this._programName;
            }
            set {
                if ((object.ReferenceEquals(this._programName, value) != true)) {
                    if (((_programName == null) 
                                || (_programName.Equals(value) != true))) {
                        this._programName = value;
                        this.OnPropertyChanged("ProgramName");
                    }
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
