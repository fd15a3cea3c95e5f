namespace De.Lantavo.Common
{
    // ReSharper disable InconsistentNaming

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/LantavoXml.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://tempuri.org/LantavoXml.xsd", IsNullable = false)]
    public enum LantavoProfileTypes
    {
        /// <remarks/>
        Unknown,

        /// <remarks/>
        ICC,

        /// <remarks/>
        LANTAVO3DF,
    }
}
