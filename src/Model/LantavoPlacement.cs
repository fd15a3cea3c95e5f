using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace De.Lantavo.Common.Model
{
    [GeneratedCode("System.Xml", "4.7.3190.0"), Serializable, DebuggerStepThrough, DesignerCategory("code"), XmlType(Namespace="http://tempuri.org/LantavoXml.xsd"), DataContract(Name="LantavoPlacement", Namespace="http://tempuri.org/LantavoXml.xsd")]
    public class LantavoPlacement : object, INotifyPropertyChanged
    {
        private LantavoAnchorRoll _anchorRoll;
        private LantavoAutoRotation _autoRotation;
        private double _maximumWastage;

        public void Merge(LantavoPlacement other)
        {
            if (other == null)
            {
                throw new ArgumentNullException("other");
            }

            this.AnchorRoll = other.AnchorRoll;
            this.AutoRotation = other.AutoRotation;
            this.MaximumWastage = other.MaximumWastage;
        }

        public LantavoPlacement()
        {
            this._anchorRoll = LantavoAnchorRoll.Left;
            this._autoRotation = LantavoAutoRotation.FastPrint;
            this._maximumWastage = 0.0;
        }

        [XmlAttribute]
        [DefaultValue(LantavoAnchorRoll.Left)]
        [DataMember]
        public LantavoAnchorRoll AnchorRoll
        {
            get
            {
                return this._anchorRoll;
            }
            set
            {
                if (!this._anchorRoll.Equals(value))
                {
                    this._anchorRoll = value;
                    this.OnPropertyChanged("AnchorRoll");
                }
            }
        }

        [XmlAttribute]
        [DefaultValue(LantavoAutoRotation.FastPrint)]
        [DataMember]
        public LantavoAutoRotation AutoRotation
        {
            get
            {
                return this._autoRotation;
            }
            set
            {
                if (!this._autoRotation.Equals(value))
                {
                    this._autoRotation = value;
                    this.OnPropertyChanged("AutoRotation");
                }
            }
        }

        [XmlAttribute]
        [DataMember]
        [DefaultValue(0.0)]
        public double MaximumWastage
        {
            get
            {
                return this._maximumWastage;
            }
            set
            {
                if (!this._maximumWastage.Equals(value))
                {
                    this._maximumWastage = value;
                    this.OnPropertyChanged("MaximumWastage");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
