using System.Xml.Serialization;
using System.CodeDom.Compiler;
namespace De.Lantavo.Common.Model {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/LantavoXml.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/LantavoXml.xsd", IsNullable=false)]
    public enum LantavoPenSets {
        
        /// <remarks/>
        cmy,
        
        /// <remarks/>
        cmyrgb,
        
        /// <remarks/>
        c2m2y,
        
        /// <remarks/>
        c2m2y2,
        
        /// <remarks/>
        k2c2m2y2,
        
        /// <remarks/>
        c3m3y,
        
        /// <remarks/>
        c2m2yrg,
        
        /// <remarks/>
        k2cmy,
        
        /// <remarks/>
        k3cmy,
        
        /// <remarks/>
        k3c2m2y,
        
        /// <remarks/>
        k3c2m2yrgb,
        
        /// <remarks/>
        @default,
        
        /// <remarks/>
        error,
    }
}
