/*
 * Holds one Name that is serialized as an XML attribute and a data member. PropertyChanged is
 * raised only when the name actually changes.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace De.Lantavo.Common
{
    /// <summary>
    /// The module that wrote an XML file, named in its <see cref="LantavoHeader"/>.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://tempuri.org/LantavoXml.xsd")]
    [DataContract(Namespace = "http://tempuri.org/LantavoXml.xsd", Name = "LantavoReaderModule")]
    public class LantavoReaderModule : INotifyPropertyChanged
    {
        [XmlAttribute]
        [DataMember]
        public string Name
        {
            get { return _name; }
            set
            {
                // String == compares by content, so assigning an equal value raises no event.
                if (_name == value) return;
                _name = value;
                OnPropertyChanged("Name");
            }
        }
        private string _name;

        public event PropertyChangedEventHandler PropertyChanged;

        public override string ToString()
        {
            // When Name is null, this falls back to object.ToString, which gives the type's full
            // name.
            return Name ?? base.ToString();
        }

        public virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
