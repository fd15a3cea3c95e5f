using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace De.Lantavo.Common.Model
{
    [GeneratedCode("System.Xml", "4.7.3062.0")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://tempuri.org/LantavoXml.xsd")]
    public class LantavoScannerDescription : INotifyPropertyChanged
    {
        private string _vendor;

        [XmlAttribute]
        public string Vendor
        {
            get { return _vendor; }

            set
            {
                if (_vendor == value)
                {
                    return;
                }

                if (_vendor == null || !_vendor.Equals(value))
                {
                    _vendor = value;
                    OnPropertyChanged("Vendor");
                }
            }
        }

        private string _model;

        [XmlAttribute]
        public string Model
        {
            get { return _model; }

            set
            {
                if (_model == value)
                {
                    return;
                }

                if (_model == null || !_model.Equals(value))
                {
                    _model = value;
                    OnPropertyChanged("Model");
                }
            }
        }

        private string _deviceName;

        [XmlAttribute]
        public string DeviceName
        {
            get { return _deviceName; }

            set
            {
                if (_deviceName == value)
                {
                    return;
                }

                if (_deviceName == null || !_deviceName.Equals(value))
                {
                    _deviceName = value;
                    OnPropertyChanged("DeviceName");
                }
            }
        }

        private string _displayName;

        [XmlAttribute]
        public string DisplayName
        {
            get { return _displayName; }

            set
            {
                if (_displayName == value)
                {
                    return;
                }

                if (_displayName == null || !_displayName.Equals(value))
                {
                    _displayName = value;
                    OnPropertyChanged("DisplayName");
                }
            }
        }


        public event PropertyChangedEventHandler PropertyChanged;

        public virtual void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
