using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace De.Lantavo.Common
{
    [Serializable]
    [GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [XmlTypeAttribute(Namespace = "http://tempuri.org/ScpXml.xsd")]
    [XmlRootAttribute(Namespace="http://tempuri.org/ScpXml.xsd", IsNullable=false)]
    public enum LantavoMediaCreator
    {
        Unknown,
        KDD,
        KA,
        KTA,
        User,
    }
}
