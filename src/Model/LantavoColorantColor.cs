namespace De.Lantavo.Common.Model
{
    // ReSharper disable InconsistentNaming

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/LantavoXml.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/LantavoXml.xsd", IsNullable=false)]
    public enum LantavoColorantColor {
        
        /// <remarks/>
        Undefined,
        
        /// <remarks/>
        Black,
        
        /// <remarks/>
        PhotoBlack,
        
        /// <remarks/>
        MatteBlack,
        
        /// <remarks/>
        Cyan,
        
        /// <remarks/>
        Magenta,
        
        /// <remarks/>
        Yellow,
        
        /// <remarks/>
        LightCyan,
        
        /// <remarks/>
        LightMagenta,
        
        /// <remarks/>
        LightYellow,
        
        /// <remarks/>
        LighterCyan,
        
        /// <remarks/>
        LighterMagenta,
        
        /// <remarks/>
        Red,
        
        /// <remarks/>
        Green,
        
        /// <remarks/>
        Blue,
        
        /// <remarks/>
        GreyLightBlack,
        
        /// <remarks/>
        LightGrey,
        
        /// <remarks/>
        DarkGrey,
        
        /// <remarks/>
        Orange,
        
        /// <remarks/>
        Violet,
        
        /// <remarks/>
        Grey,
        
        /// <remarks/>
        LightOrange,
    }
}
