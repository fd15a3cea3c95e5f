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
    [DataContract(Name = "ScpFinishingDeviceState", Namespace = "http://tempuri.org/ScpXml.xsd")]
    public class ScpFinishingDeviceState : object, System.ComponentModel.INotifyPropertyChanged {

        public const ScpFinishingDeviceErrors ScpFinishingDeviceErrorsNone = ((ScpFinishingDeviceErrors)(0));
        public const ScpFinishingDeviceActivity ScpFinishingDeviceActivitiesNone = ((ScpFinishingDeviceActivity)(0));
    
        private ScpFinishingDeviceErrors _errors;
    
        private ScpFinishingDeviceActivity _activities;
    
        private LantavoUpdateMode _updateMode;

        #region Value Compare and Merge member functions
        public bool ValueEquals(ScpFinishingDeviceState other)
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
            if (Errors != other.Errors)
            {
                return false;
            }
            if (Activities != other.Activities)
            {
                return false;
            }
            if (UpdateMode != other.UpdateMode)
            {
                return false;
            }
            return true;
        }

        public void Merge(ScpFinishingDeviceState other, LantavoUpdateMode updateMode)
        {
            if (other == null)
            {
                throw new global::System.ArgumentNullException("other");
            }
            if (UpdateMode == updateMode)
            {
                Errors = other.Errors;
                Activities = other.Activities;
            }
        }

        public void ResetContent(LantavoUpdateMode updateMode)
        {
            if (UpdateMode == updateMode)
            {
                Errors = default(ScpFinishingDeviceErrors);
                Activities = default(ScpFinishingDeviceActivity);
            }
        }
        #endregion



        public ScpFinishingDeviceState() {
            this._updateMode = LantavoUpdateMode.Bidi;
        }
        
        /// <remarks/>
        [DataMember()]
        public ScpFinishingDeviceErrors Errors {
            get {
                return this._errors;
            }
            set {
                if ((this._errors.Equals(value) != true)) {
                    this._errors = value;
                    this.OnPropertyChanged("Errors");
                }
            }
        }
        
        /// <remarks/>
        [DataMember()]
        public ScpFinishingDeviceActivity Activities {
            get {
                return this._activities;
            }
            set {
                if ((this._activities.Equals(value) != true)) {
                    this._activities = value;
                    this.OnPropertyChanged("Activities");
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
