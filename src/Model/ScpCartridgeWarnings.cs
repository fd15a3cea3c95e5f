namespace De.Lantavo.Common.Model
{
    // ReSharper disable InconsistentNaming

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.FlagsAttribute]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/LantavoXml.xsd")]
    public enum ScpCartridgeWarnings
    {
        /// <remarks/>
        Unknown = 1,

        /// <remarks/>
        InfoMissing = 2,

        /// <remarks/>
        NearlyFull = 4,

        /// <remarks/>
        NearlyEmpty = 8,

        /// <remarks/>
        Low = 16,
    }
}
