namespace De.Lantavo.Common.Model
{
    // ReSharper disable InconsistentNaming

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/LantavoXml.xsd")]
    public enum LantavoAutoRotation
    {
        /// <remarks/>
        Unknown,
        
        /// <remarks/>
        OversizeOnly,
        
        /// <remarks/>
        FastPrint,
        
        /// <remarks/>
        PaperSaveClockWise,
        
        /// <remarks/>
        PaperSaveCounterClockWise,
    }
}
