namespace De.Lantavo.Common.Model
{
    // ReSharper disable InconsistentNaming

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/LantavoXml.xsd")]
    public enum ScpBidiState
    {
        /// <remarks/>
        Unknown,

        /// <remarks/>
        Connected,

        /// <remarks/>
        NotAvailable,

        /// <remarks/>
        NotConnected,

        /// <remarks/>
        BidiModuleNotLoaded,
    }
}
