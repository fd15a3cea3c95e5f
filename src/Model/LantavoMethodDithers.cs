using System.Xml.Serialization;
using System.CodeDom.Compiler;
namespace De.Lantavo.Common.Model {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/LantavoXml.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/LantavoXml.xsd", IsNullable=false)]
    public enum LantavoMethodDithers {
        
        /// <remarks/>
        _error,
        
        /// <remarks/>
        _any,
        
        /// <remarks/>
        threshold,
        
        /// <remarks/>
        random,
        
        /// <remarks/>
        floyd,
        
        /// <remarks/>
        floyd_jane,
        
        /// <remarks/>
        stucki,
        
        /// <remarks/>
        sierra,
        
        /// <remarks/>
        jarvis,
        
        /// <remarks/>
        rainbow,
        
        /// <remarks/>
        rainbow24,
        
        /// <remarks/>
        rainbow25,
        
        /// <remarks/>
        rainbow26,
        
        /// <remarks/>
        rainbow27,
        
        /// <remarks/>
        palette,
    }
}
