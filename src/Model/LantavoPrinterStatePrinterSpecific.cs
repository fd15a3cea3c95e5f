namespace De.Lantavo.Common.Model {
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LantavoPrinterStatePrinterSpecificOpenApi))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/LantavoXml.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/LantavoXml.xsd", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name="LantavoPrinterStatePrinterSpecific", Namespace="http://tempuri.org/LantavoXml.xsd", IsReference=true)]
    public class LantavoPrinterStatePrinterSpecific : object, System.ComponentModel.INotifyPropertyChanged {
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Will be called from OnPropertyChanged
        /// </summary>
        /// <param name="propertyName">propertyName</param>
        public virtual void OnPropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler changeEvent = this.PropertyChanged;
            if ((changeEvent != null))
            {
                changeEvent(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
