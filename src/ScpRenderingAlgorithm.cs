namespace De.Lantavo.Common
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/ScpXml.xsd", IncludeInSchema = false)]
    public enum ScpRenderingAlgorithm
    {
        Unknown,
        
        Plot,
        
        Fill,
    }
}
