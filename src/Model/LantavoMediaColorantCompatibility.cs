using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Reflection;
using System.Collections.ObjectModel;
using System.Linq;
using System.Globalization;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace De.Lantavo.Common.Model
{
    #region LantavoMediaColorantCompatibility

    [GeneratedCode("System.Xml", "4.7.3190.0")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://tempuri.org/LantavoXml.xsd")]
    [XmlRoot(Namespace = "http://tempuri.org/LantavoXml.xsd", IsNullable = true)]
    [DataContract(Name = "LantavoMediaColorantCompatibility", Namespace = "http://tempuri.org/LantavoXml.xsd")]
    public class LantavoMediaColorantCompatibility : INotifyPropertyChanged
    {
        #region Fields

        private ObservableCollection<LantavoPrintMode> _printModes;
        private ScpColorantTypes _colorantTypes;

        #endregion

        #region Construction

        public LantavoMediaColorantCompatibility(LantavoMediaColorantCompatibility mediaColorantCompatibility)
        {
            if (mediaColorantCompatibility == null) throw new ArgumentNullException("mediaColorantCompatibility");

            ColorantTypes = mediaColorantCompatibility.ColorantTypes;
            PrintModes = new ObservableCollection<LantavoPrintMode>();
            foreach (var printMode in mediaColorantCompatibility.PrintModes ?? Enumerable.Empty<LantavoPrintMode>())
            {
                PrintModes.Add(new LantavoPrintMode(printMode));
            }
        }

        public void Merge(LantavoMediaColorantCompatibility mediaColorantCompatibility)
        {
            if (mediaColorantCompatibility == null) throw new ArgumentNullException("mediaColorantCompatibility");

            if (mediaColorantCompatibility.PrintModes.Count != PrintModes.Count)
            {
                throw new InvalidOperationException(LantavoNewToolsPortable.ExceptionFormat("Count of PrintModes is inconsistent ({0}, Expected={1})", 
                    mediaColorantCompatibility.PrintModes.Count, PrintModes.Count));
            }

            ColorantTypes = mediaColorantCompatibility.ColorantTypes;
            for (int i = 0; i < mediaColorantCompatibility.PrintModes.Count; i++)
            {
                var printMode = mediaColorantCompatibility.PrintModes[i];
                PrintModes[i].Merge(printMode);
            }
        }

        public virtual LantavoMediaColorantCompatibility CloneWithoutColorantPrintModes()
        {
            var result = new LantavoMediaColorantCompatibility();
            
            foreach (var prop in result.GetType().GetRuntimeProperties())
            {
                // Normaly the result must have identically propertie because LantavoMediaColorantCompatibility is root type.
                // but C# and Ecore can use the same type in deeper object levels. So get the identically property in the derived type.
                var derivedProp = result.GetType().GetRuntimeProperties().Where(pi => pi.Name == prop.Name).First();
                derivedProp.SetValue(result, prop.GetValue(this, null), null);
            }

            result.PrintModes = null;
            return result;
        }

        #endregion

        #region Overrides

        public override string ToString()
        {
            var result = ColorantTypes.ToString();

            if (PrintModes != null)
            {
                result += ", PrintModes.Count=" + PrintModes.Count.ToString(CultureInfo.InvariantCulture);
            };

            return result ?? base.ToString();
        }

        #endregion
        #region Construction

        public LantavoMediaColorantCompatibility()
        {
            this._printModes = new ObservableCollection<LantavoPrintMode>();
        }

        #endregion

        #region Properties

        [XmlElement("PrintModes")]
        [DataMember]
        public ObservableCollection<LantavoPrintMode> PrintModes
        {
            get
            {
                return this._printModes;
            }
            set
            {
                if (object.ReferenceEquals(_printModes, value))
                {
                    return;
                }
                if (_printModes == null || !_printModes.Equals(value))
                {
                    this._printModes = value;
                    this.OnPropertyChanged("PrintModes");
                }
            }
        }

        [XmlAttribute]
        [DataMember]
        public ScpColorantTypes ColorantTypes
        {
            get
            {
                return this._colorantTypes;
            }
            set
            {
                if (this._colorantTypes.Equals(value) != true)
                {
                    this._colorantTypes = value;
                    this.OnPropertyChanged("ColorantTypes");
                }
            }
        }

        #endregion

        #region INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        public virtual void OnPropertyChanged(string propertyName)
        {
            var eve = PropertyChanged;
            if (eve != null)
            {
                eve(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion
    }

    #endregion
}
