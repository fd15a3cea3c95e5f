using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace De.Lantavo.Common.Model
{
    [Serializable]
    [GeneratedCode("System.Xml", "4.7.3190.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://tempuri.org/LantavoXml.xsd")]
    [XmlRoot(Namespace = "http://tempuri.org/LantavoXml.xsd", IsNullable = true)]
    [System.Runtime.Serialization.DataContract(Namespace = "http://tempuri.org/LantavoXml.xsd", Name = "LantavoOpenApiServerStatus")]
    public class LantavoOpenApiServerStatus : INotifyPropertyChanged
    {        
        private bool _queueActive;
        private bool _allowPropagateInfo;
        private LantavoUpdateMode _updateMode;

        public bool ValueEquals(LantavoOpenApiServerStatus other)
        {
            if (other == null)
            {
                return false;
            }
            if (ReferenceEquals(this, other))
            {
                return true;
            }
            if (GetType() != other.GetType())
            {
                return false;
            }
            if (QueueActive != other.QueueActive)
            {
                return false;
            }
            if (UpdateMode != other.UpdateMode)
            {
                return false;
            }
            return true;
        }

        public void Merge(LantavoOpenApiServerStatus other, LantavoUpdateMode updateMode)
        {
            if (other == null)
            {
                throw new ArgumentNullException(nameof(other));
            }
            if (this.UpdateMode == updateMode)
            {
                this.QueueActive = other.QueueActive;
            }
        }

        public void ResetContent(LantavoUpdateMode updateMode)
        {
            if (this.UpdateMode == updateMode)
            {
                this.QueueActive = true;
            }
        }

        public LantavoOpenApiServerStatus()
        {
            this._queueActive = true;
            this._allowPropagateInfo = true;
        }

        [System.Runtime.Serialization.DataMember]
        public bool QueueActive
        {
            get
            {
                return this._queueActive;
            }
            set
            {
                if (!this._queueActive.Equals(value))
                {
                    this._queueActive = value;
                    this.OnPropertyChanged("QueueActive");
                }
            }
        }

        [DefaultValue(true)]
        [System.Runtime.Serialization.DataMember]
        public bool AllowPropagateInfo
        {
            get
            {
                return this._allowPropagateInfo;
            }
            set
            {
                if (!this._allowPropagateInfo.Equals(value))
                {
                    this._allowPropagateInfo = value;
                    this.OnPropertyChanged("AllowPropagateInfo");
                }
            }
        }

        [XmlAttribute]
        [System.Runtime.Serialization.DataMember]
        public LantavoUpdateMode UpdateMode
        {
            get
            {
                return this._updateMode;
            }
            set
            {
                if (!this._updateMode.Equals(value))
                {
                    this._updateMode = value;
                    this.OnPropertyChanged("UpdateMode");
                }
            }
        }      

        public event PropertyChangedEventHandler PropertyChanged;

        public virtual void OnPropertyChanged(string propertyName)
        {            
            var handler = PropertyChanged;
            handler?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
