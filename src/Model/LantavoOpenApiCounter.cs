/*
 * Holds one counter reading as a Value and a Unit, both longs, and notifies listeners of changes.
 * The setters raise PropertyChanged only when the stored value actually differs. A Unit change
 * also announces UnitInfo, because that property is computed from Unit on every read. ValueEquals
 * compares type, Value and Unit. Merge copies both values through the setters, and ResetContent
 * sets both to zero, so either call can raise notifications.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace De.Lantavo.Common.Model
{
    /// <summary>
    /// One counter of an OpenAPI printer: its value and the unit it counts in.
    /// </summary>
    [Serializable()]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://tempuri.org/LantavoXml.xsd")]
    [XmlRoot(IsNullable = true, Namespace = "http://tempuri.org/LantavoXml.xsd")]
    [DataContract(Name = "LantavoOpenApiCounter", Namespace = "http://tempuri.org/LantavoXml.xsd")]
    public class LantavoOpenApiCounter : INotifyPropertyChanged
    {
        private long _value;
        private long _unit;

        public bool ValueEquals(LantavoOpenApiCounter other)
        {
            if (other == null)
            {
                return false;
            }
            if (ReferenceEquals(this, other))
            {
                return true;
            }
            // The GetType check makes an instance of a derived type unequal even when its Value
            // and Unit match.
            return (this.GetType() == other.GetType()) && (this.Value == other.Value) && (this.Unit == other.Unit);
        }

        public void Merge(LantavoOpenApiCounter other)
        {
            if (other == null)
            {
                throw new ArgumentNullException(nameof(other));
            }
            // Assigning through the properties rather than the fields raises events only for
            // values that really change.
            this.Value = other.Value;
            this.Unit = other.Unit;
        }

        public void ResetContent()
        {
            this.Value = 0;
            this.Unit = 0;
        }

        [XmlAttribute()]
        [DefaultValue(typeof(long), "0")]
        [DataMember()]
        public long Value
        {
            get { return this._value; }
            set
            {
                if (this._value != value)
                {
                    this._value = value;
                    this.OnPropertyChanged("Value");
                }
            }
        }

        [XmlAttribute()]
        [DefaultValue(typeof(long), "0")]
        [DataMember()]
        public long Unit
        {
            get { return this._unit; }
            set
            {
                if (this._unit != value)
                {
                    this._unit = value;
                    this.OnPropertyChanged("Unit");
                    // UnitInfo has no field or setter of its own, so bound clients re-read it only
                    // when told here.
                    this.OnPropertyChanged("UnitInfo");
                }
            }
        }

        /// <summary>
        /// Gets the description of <see cref="Unit"/>.
        /// </summary>
        [XmlIgnore]
        public LantavoOpenApiUnitInfo UnitInfo
        {
            // Looked up anew on each read; nothing is cached.
            get { return LantavoOpenApiUnitInfo.GetUnitInfo(this.Unit); }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public virtual void OnPropertyChanged(string propertyName)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
