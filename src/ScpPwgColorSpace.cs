using System.Xml.Serialization;

namespace De.Lantavo.Common
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/ScpXml.xsd", IncludeInSchema = false)]
    public enum ScpPwgColorSpace
    {
        Default,
        
        Black,
        
        Black16,
        
        BlackSGray2,
        
        BlackSGray3,
        
        BlackSGray4,
        
        BlackSGray4bi,
        
        BlackSGray5,
        
        BlackSGray6,
        
        BlackSGray7,
        
        BlackSGray8,
        
        DeviceN,
        
        Sgray,
        
        [XmlEnum(Name="sgray_16")]
        Sgray16,
        
        [XmlEnum(Name="sgray_1")]
        Sgray1,
        
        [XmlEnum(Name="sgray_2")]
        Sgray2,
        
        [XmlEnum(Name="sgray_2bi")]
        Sgray2bi,
        
        [XmlEnum(Name="sgray_3")]
        Sgray3,
        
        [XmlEnum(Name="sgray_4")]
        Sgray4,
        
        [XmlEnum(Name="sgray_4bi")]
        Sgray4bi,
        
        [XmlEnum(Name="sgray_5")]
        Sgray5,
        
        [XmlEnum(Name="sgray_6")]
        Sgray6,
        
        [XmlEnum(Name="sgray_7")]
        Sgray7,
        
        [XmlEnum(Name="sgray_8")]
        Sgray8,
        
        Srgb,
        
        [XmlEnum(Name="srgb_16")]
        Srgb16,
        
        [XmlEnum(Name="srgb_8")]
        Srgb8,
        
        SrgbSGray2,
        
        SrgbSGray3,
        
        SrgbSGray4,
        
        SrgbSGray4bi,
        
        SrgbSGray5,
        
        SrgbSGray6,
        
        SrgbSGray7,
        
        SrgbSGray8
    }
}
