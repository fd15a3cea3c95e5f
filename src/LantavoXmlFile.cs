using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace De.Lantavo.Common
{
    /// <inheritdoc />
    [Serializable]
    [GeneratedCode("System.Xml", "4.7.3190.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://tempuri.org/LantavoXml.xsd")]
    [XmlRoot(Namespace = "http://tempuri.org/LantavoXml.xsd", IsNullable = true)]
    [DataContract(Namespace = "http://tempuri.org/LantavoXml.xsd", Name = "LantavoXmlFile")]
    public class LantavoXmlFile : INotifyPropertyChanged
    {
        /// <inheritdoc />
        [XmlAttribute]
        [DataMember]
        public string Name
        {
            get { return _name; }
            set
            {
                if (_name == value) return;
                if ((_name != null) && (_name.Equals(value))) return;
                _name = value;
                OnPropertyChanged("Name");
            }
        }
        /// <summary>
        /// The value represents the <see cref="Name"/>.
        /// </summary>
        private string _name;

        /// <inheritdoc />
        [XmlAttribute]
        [DataMember]
        public string Version
        {
            get { return _version; }
            set
            {
                if (_version == value) return;
                if ((_version != null) && (_version.Equals(value))) return;
                _version = value;
                OnPropertyChanged("Version");
            }
        }
        /// <summary>
        /// The value represents the <see cref="Version"/>.
        /// </summary>
        private string _version;

        /// <inheritdoc />
        public event PropertyChangedEventHandler PropertyChanged;

        /// <inheritdoc />
        public LantavoXmlFile()
        {
        }

        /// <inheritdoc />
        /// <param name="toClone"></param>
        /// <exception cref="ArgumentNullException"><paramref name="toClone"/> is <c>null</c>.</exception>
        public LantavoXmlFile(LantavoXmlFile toClone)
        {
            if (toClone == null) throw new ArgumentNullException("toClone");
            _name = toClone.Name;
            _version = toClone.Version;
        }

        /// <inheritdoc />
        public override String ToString()
        {
            String stringRepresentation = null;
            if (!String.IsNullOrWhiteSpace(Name)) stringRepresentation = Name;
            if (!String.IsNullOrWhiteSpace(Version))
            {
                if (stringRepresentation != null) stringRepresentation = String.Concat(stringRepresentation, ", ", Version);
                else stringRepresentation = Version;
            }
            return stringRepresentation ?? base.ToString();
        }

        /// <inheritdoc />
        public virtual void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
