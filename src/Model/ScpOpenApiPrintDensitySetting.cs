using System;
using System.CodeDom.Compiler;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace De.Lantavo.Common.Model
{
    [Serializable]
    [GeneratedCode("System.Xml", "4.7.3190.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://tempuri.org/LantavoXml.xsd")]
    [XmlRoot(Namespace = "http://tempuri.org/LantavoXml.xsd", IsNullable = true)]
    [DataContract(Namespace = "http://tempuri.org/LantavoXml.xsd", Name = "LantavoOpenApiPrintDensitySetting")]
    public class ScpOpenApiPrintDensitySetting : INotifyPropertyChanged
    {
        private const short UndefinedPrintDensityValue = -1;

        private LantavoOpenApiPrintDensity _activeDensity;
        private ObservableCollection<LantavoOpenApiPrintDensityAssignment> _density;

        private LantavoOpenApiPrintDensityAssignment this[LantavoOpenApiPrintDensity key]
        {
            get
            {
                var retVal = Density.FirstOrDefault(x => x.Mode == key);
                if (retVal == null)
                {
                    retVal = new LantavoOpenApiPrintDensityAssignment
                    {
                        ValueK = UndefinedPrintDensityValue,
                        ValueC = UndefinedPrintDensityValue,
                        ValueM = UndefinedPrintDensityValue,
                        ValueY = UndefinedPrintDensityValue
                    };
                }
                return retVal;
            }
            set
            {
                var retVal = Density.FirstOrDefault(x => x.Mode == key);
                if (retVal == null)
                {
                    retVal = new LantavoOpenApiPrintDensityAssignment { Mode = key };
                    Density.Add(retVal);
                }
                retVal.Merge(value);
            }
        }

        public bool ValueEquals(ScpOpenApiPrintDensitySetting other)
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

            if (ActiveDensity != other.ActiveDensity)
            {
                return false;
            }

            foreach (LantavoOpenApiPrintDensity densityKey in Enum.GetValues(typeof(LantavoOpenApiPrintDensity)))
            {
                if (!this[densityKey].ValueEquals(other[densityKey]))
                {
                    return false;
                }
            }
            return true;
        }

        public void Merge(ScpOpenApiPrintDensitySetting other)
        {
            if (other == null)
            {
                throw new ArgumentNullException(nameof(other));
            }
            ActiveDensity = other.ActiveDensity;
            foreach (LantavoOpenApiPrintDensity densityKey in Enum.GetValues(typeof(LantavoOpenApiPrintDensity)))
            {
                this[densityKey] = other[densityKey];
            }
        }

        public void ResetContent()
        {
            this.ActiveDensity = LantavoOpenApiPrintDensity.Medium;
        }

        public ScpOpenApiPrintDensitySetting()
        {
            this._density = new ObservableCollection<LantavoOpenApiPrintDensityAssignment>();
            this._activeDensity = LantavoOpenApiPrintDensity.Medium;
        }

        [DataMember]
        public LantavoOpenApiPrintDensity ActiveDensity
        {
            get => this._activeDensity;
            set
            {
                if (!this._activeDensity.Equals(value))
                {
                    this._activeDensity = value;
                    this.OnPropertyChanged(nameof(ActiveDensity));
                }
            }
        }

        [XmlElement("Density")]
        [DataMember]
        public ObservableCollection<LantavoOpenApiPrintDensityAssignment> Density
        {
            get => this._density;
            set
            {
                if (ReferenceEquals(this._density, value))
                {
                    return;
                }
                // First check for null then for value equality if not null
                if (this._density == null || !this._density.Equals(value))
                {
                    this._density = value;
                    this.OnPropertyChanged(nameof(Density));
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
