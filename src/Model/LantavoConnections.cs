namespace De.Lantavo.Common.Model {
    using System.Xml.Serialization;
    using System.Collections.ObjectModel;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/LantavoXml.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/LantavoXml.xsd", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name="LantavoKnownMedia", Namespace="http://tempuri.org/LantavoXml.xsd", IsReference=true)]
    public class LantavoKnownMedia : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string mediaIdField;

        private string nameField;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MediaId {
            get {
                return this.mediaIdField;
            }
            set {
                if (((this.mediaIdField != null) 
                            && (this.mediaIdField.Equals(value) != true))) {
                    this.mediaIdField = value;
                    this.OnPropertyChanged("MediaId");
                }
                else if ((this.mediaIdField == null))
                {
                    this.mediaIdField = value;
                    this.OnPropertyChanged("MediaId");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                if (((this.nameField != null) 
                            && (this.nameField.Equals(value) != true))) {
                    this.nameField = value;
                    this.OnPropertyChanged("Name");
                }
                else if ((this.nameField == null))
                {
                    this.nameField = value;
                    this.OnPropertyChanged("Name");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Will be called from OnPropertyChanged
        /// </summary>
        /// <param name="propertyName">propertyName</param>
        public virtual void OnPropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler changeEvent = this.PropertyChanged;
            if ((changeEvent != null))
            {
                changeEvent(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/LantavoXml.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/LantavoXml.xsd", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name="LantavoKnownMedias", Namespace="http://tempuri.org/LantavoXml.xsd", IsReference=true)]
    public class LantavoKnownMedias : object, System.ComponentModel.INotifyPropertyChanged {
        
        private ObservableCollection<LantavoKnownMedia> knownMediaField;

        private LantavoUpdateMode updateModeField;
        
        public LantavoKnownMedias() {
            this.knownMediaField = new ObservableCollection<LantavoKnownMedia>();
            this.updateModeField = LantavoUpdateMode.Bidi;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("KnownMedia", Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ObservableCollection<LantavoKnownMedia> KnownMedia {
            get {
                return this.knownMediaField;
            }
            set {
                if (((this.knownMediaField != null) 
                            && (this.knownMediaField.Equals(value) != true))) {
                    this.knownMediaField = value;
                    this.OnPropertyChanged("KnownMedia");
                }
                else if ((this.knownMediaField == null))
                {
                    this.knownMediaField = value;
                    this.OnPropertyChanged("KnownMedia");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(LantavoUpdateMode.Bidi)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public LantavoUpdateMode UpdateMode {
            get {
                return this.updateModeField;
            }
            set {
                if ((this.updateModeField.Equals(value) != true)) {
                    this.updateModeField = value;
                    this.OnPropertyChanged("UpdateMode");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Will be called from OnPropertyChanged
        /// </summary>
        /// <param name="propertyName">propertyName</param>
        public virtual void OnPropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler changeEvent = this.PropertyChanged;
            if ((changeEvent != null))
            {
                changeEvent(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/LantavoXml.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/LantavoXml.xsd", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name="LantavoConnectionWindowsPrinter", Namespace="http://tempuri.org/LantavoXml.xsd", IsReference=true)]
    public class LantavoConnectionWindowsPrinter : LantavoConnectionBase, System.ComponentModel.INotifyPropertyChanged {
        
        private string printerNameField;

        public LantavoConnectionWindowsPrinter() {
            this.printerNameField = "1";
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PrinterName {
            get {
                return this.printerNameField;
            }
            set {
                if (((this.printerNameField != null) 
                            && (this.printerNameField.Equals(value) != true))) {
                    this.printerNameField = value;
                    this.OnPropertyChanged("PrinterName");
                }
                else if ((this.printerNameField == null))
                {
                    this.printerNameField = value;
                    this.OnPropertyChanged("PrinterName");
                }
            }
        }
        
        public override bool ValueEquals(LantavoConnectionBase other) {
            if (!base.ValueEquals(other))
            {
                return false;
            }

            var otherTyped = other as LantavoConnectionWindowsPrinter;
            if (!string.Equals(PrinterName, otherTyped.PrinterName))
            {
                return false;
            }

            return true;
        }

        public override bool IsComplete
        {
            get
            {
                return !string.IsNullOrEmpty(PrinterName);
            }
        }

        public override void UpdateFrom(LantavoConnectionBase other)
        {
            var otherTyped = other as LantavoConnectionWindowsPrinter;
            if (otherTyped != null)
            {
                Active = otherTyped.Active;
                PrinterName = otherTyped.PrinterName;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LantavoConnectionLpr))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LantavoConnectionIp))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LantavoConnectionKip))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/LantavoXml.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/LantavoXml.xsd", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name="LantavoConnectionIpBase", Namespace="http://tempuri.org/LantavoXml.xsd", IsReference=true)]
    public abstract class LantavoConnectionIpBase : LantavoConnectionBase, System.ComponentModel.INotifyPropertyChanged {
        
        private string hostnameField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Hostname {
            get {
                return this.hostnameField;
            }
            set {
                if (((this.hostnameField != null) 
                            && (this.hostnameField.Equals(value) != true))) {
                    this.hostnameField = value;
                    this.OnPropertyChanged("Hostname");
                }
                else if ((this.hostnameField == null))
                {
                    this.hostnameField = value;
                    this.OnPropertyChanged("Hostname");
                }
            }
        }

        public override bool ValueEquals(LantavoConnectionBase other)
        {
            if (!base.ValueEquals(other))
            {
                return false;
            }

            var otherTyped = other as LantavoConnectionIpBase;
            if (!string.Equals(Hostname, otherTyped.Hostname))
            {
                return false;
            }

            return true;
        }

        public override bool IsComplete
        {
            get
            {
                return !string.IsNullOrEmpty(Hostname);
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/LantavoXml.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/LantavoXml.xsd", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name="LantavoConnectionLpr", Namespace="http://tempuri.org/LantavoXml.xsd", IsReference=true)]
    public class LantavoConnectionLpr : LantavoConnectionIpBase, System.ComponentModel.INotifyPropertyChanged {
        
        private string queueField;

        private string userNameField;

        private long sizeField;

        public LantavoConnectionLpr() {
            this.sizeField = 0L;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Queue {
            get {
                return this.queueField;
            }
            set {
                if (((this.queueField != null) 
                            && (this.queueField.Equals(value) != true))) {
                    this.queueField = value;
                    this.OnPropertyChanged("Queue");
                }
                else if ((this.queueField == null))
                {
                    this.queueField = value;
                    this.OnPropertyChanged("Queue");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UserName {
            get {
                return this.userNameField;
            }
            set {
                if (((this.userNameField != null) 
                            && (this.userNameField.Equals(value) != true))) {
                    this.userNameField = value;
                    this.OnPropertyChanged("UserName");
                }
                else if ((this.userNameField == null))
                {
                    this.userNameField = value;
                    this.OnPropertyChanged("UserName");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        [System.ComponentModel.DefaultValueAttribute(typeof(long), "0")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long Size {
            get {
                return this.sizeField;
            }
            set {
                if ((this.sizeField.Equals(value) != true)) {
                    this.sizeField = value;
                    this.OnPropertyChanged("Size");
                }
            }
        }

        public override bool ValueEquals(LantavoConnectionBase other)
        {
            if (!base.ValueEquals(other))
            {
                return false;
            }

            var otherTyped = other as LantavoConnectionLpr;
            if (Size != otherTyped.Size)
            {
                return false;
            }
            if (!string.Equals(Queue, otherTyped.Queue))
            {
                return false;
            }
            if (!string.Equals(UserName, otherTyped.UserName))
            {
                return false;
            }

            return true;
        }

        public override bool IsComplete
        {
            get
            {
                return base.IsComplete && Size > 0 && !string.IsNullOrEmpty(Queue);
            }
        }

        public override void UpdateFrom(LantavoConnectionBase other)
        {
            var otherTyped = other as LantavoConnectionLpr;
            if (otherTyped != null)
            {
                Active = otherTyped.Active;
                Hostname = otherTyped.Hostname;
                Queue = otherTyped.Queue;
                Size = otherTyped.Size;
                UserName = otherTyped.UserName;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/LantavoXml.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/LantavoXml.xsd", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name="LantavoConnectionIp", Namespace="http://tempuri.org/LantavoXml.xsd", IsReference=true)]
    public class LantavoConnectionIp : LantavoConnectionIpBase, System.ComponentModel.INotifyPropertyChanged {
        
        private uint portField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public uint Port {
            get {
                return this.portField;
            }
            set {
                if ((this.portField.Equals(value) != true)) {
                    this.portField = value;
                    this.OnPropertyChanged("Port");
                }
            }
        }

        public override bool ValueEquals(LantavoConnectionBase other)
        {
            if (!base.ValueEquals(other))
            {
                return false;
            }

            var otherTyped = other as LantavoConnectionIp;
            if (Port != otherTyped.Port)
            {
                return false;
            }

            return true;
        }

        public override bool IsComplete
        {
            get
            {
                return base.IsComplete && Port != 0;
            }
        }

        public override void UpdateFrom(LantavoConnectionBase other)
        {
            var otherTyped = other as LantavoConnectionIp;
            if (otherTyped != null)
            {
                Active = otherTyped.Active;
                Hostname = otherTyped.Hostname;
                Port = otherTyped.Port;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/LantavoXml.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/LantavoXml.xsd", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name="LantavoConnectionKip", Namespace="http://tempuri.org/LantavoXml.xsd", IsReference=true)]
    public class LantavoConnectionKip : LantavoConnectionIpBase, System.ComponentModel.INotifyPropertyChanged {
        
        public override void UpdateFrom(LantavoConnectionBase other)
        {
            var otherTyped = other as LantavoConnectionKip;
            if (otherTyped != null)
            {
                Active = otherTyped.Active;
                Hostname = otherTyped.Hostname;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/LantavoXml.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://tempuri.org/LantavoXml.xsd", IsNullable = true)]
    [System.Runtime.Serialization.DataContractAttribute(Name = "LantavoConnectionLpt", Namespace = "http://tempuri.org/LantavoXml.xsd", IsReference = true)]
    public class LantavoConnectionLpt : LantavoConnectionBase, System.ComponentModel.INotifyPropertyChanged
    {
        private uint portField;

        public LantavoConnectionLpt()
        {
            this.portField = 1U;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public uint Port
        {
            get
            {
                return this.portField;
            }
            set
            {
                if ((this.portField.Equals(value) != true))
                {
                    this.portField = value;
                    this.OnPropertyChanged("Port");
                }
            }
        }

        public override bool ValueEquals(LantavoConnectionBase other)
        {
            if (!base.ValueEquals(other))
            {
                return false;
            }

            var otherTyped = other as LantavoConnectionLpt;
            if (Port != otherTyped.Port)
            {
                return false;
            }

            return true;
        }

        public override bool IsComplete
        {
            get
            {
                return Port > 0 && Port <= 65535 ;
            }
        }

        public override void UpdateFrom(LantavoConnectionBase other)
        {
            var otherTyped = other as LantavoConnectionLpt;
            if (otherTyped != null)
            {
                Active = otherTyped.Active;
                Port = otherTyped.Port;
            }
        }
    }
}
