namespace De.Lantavo.Common.Model
{
    // ReSharper disable InconsistentNaming

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.FlagsAttribute]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/LantavoXml.xsd")]
    public enum ScpCartridgeErrors
    {
        /// <remarks/>
        Unknown = 1,

        /// <remarks/>
        Failure = 2,

        /// <remarks/>
        Missing = 4,

        /// <remarks/>
        Incorrect = 8,

        /// <remarks/>
        Full = 16,

        /// <remarks/>
        Empty = 32,
    }
}
