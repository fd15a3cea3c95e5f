using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace De.Lantavo.Common.Model
{
    [XmlIncludeAttribute(typeof(LantavoLengthRangeBidi))]
    [GeneratedCode("System.Xml", "4.7.3190.0")]
	[Serializable()]
	[DebuggerStepThrough()]
	[DesignerCategory("code")]
	[XmlType(Namespace = "http://tempuri.org/LantavoXml.xsd")]
	[XmlRoot(Namespace="http://tempuri.org/LantavoXml.xsd", IsNullable=true)]
    [DataContract(Name = "LantavoLengthRange", Namespace = "http://tempuri.org/LantavoXml.xsd")]
    public class ScpLengthRange : System.ComponentModel.INotifyPropertyChanged
    {
        private double _minimum;
        [DataMember]
        public double Minimum
        {
            get
            {
                return this._minimum;
            }

            set
            {
                if (!this._minimum.Equals(value))
                {
                    this._minimum = value;
                    this.OnPropertyChanged("Minimum");
                }
            }
        }

        private double _maximum;
        [DataMember]
        public double Maximum
        {
            get
            {
                return this._maximum;
            }

            set
            {
                if (!this._maximum.Equals(value))
                {
                    this._maximum = value;
                    this.OnPropertyChanged("Maximum");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public virtual void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
