using System.Xml.Serialization;
using System.CodeDom.Compiler;
namespace De.Lantavo.Common.Model {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/LantavoXml.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/LantavoXml.xsd", IsNullable=false)]
    public enum LantavoDitherTypes {
        
        /// <remarks/>
        unknown,
        
        /// <remarks/>
        compact,
        
        /// <remarks/>
        ordered,
        
        /// <remarks/>
        dispersed,
        
        /// <remarks/>
        photo,
    }
}
