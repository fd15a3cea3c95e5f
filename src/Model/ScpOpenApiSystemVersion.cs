using System;
using System.ComponentModel;

namespace De.Lantavo.Common.Model {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/ScpXml.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/ScpXml.xsd", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name="ScpOpenApiSystemVersion", Namespace="http://tempuri.org/ScpXml.xsd")]
    public class ScpOpenApiSystemVersion : System.ComponentModel.INotifyPropertyChanged {
        private int _usbReleaseVersion;
        
        private int _vendorId;
        
        private int _productId;
        
        private int _deviceId;
        
        private string _usbDriverVersion;
        
        private string _serviceVersion;
        
        private string _openApiVersion;
        
        private LantavoUpdateMode _updateMode;
        
        /// <summary>
        /// Gets or sets the USB release version.
        /// </summary>
        /// <value>
        /// The USB release version.
        /// </value>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int UsbReleaseVersion {
            get {
                return this._usbReleaseVersion;
            }
            set {
                if ((this._usbReleaseVersion.Equals(value) != true)) {
                    this._usbReleaseVersion = value;
                    this.OnPropertyChanged("UsbReleaseVersion");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the vendor id.
        /// </summary>
        /// <value>
        /// The vendor id.
        /// </value>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int VendorId {
            get {
                return this._vendorId;
            }
            set {
                if ((this._vendorId.Equals(value) != true)) {
                    this._vendorId = value;
                    this.OnPropertyChanged("VendorId");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the product id.
        /// </summary>
        /// <value>
        /// The product id.
        /// </value>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ProductId {
            get {
                return this._productId;
            }
            set {
                if ((this._productId.Equals(value) != true)) {
                    this._productId = value;
                    this.OnPropertyChanged("ProductId");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the device id.
        /// </summary>
        /// <value>
        /// The device id.
        /// </value>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DeviceId {
            get {
                return this._deviceId;
            }
            set {
                if ((this._deviceId.Equals(value) != true)) {
                    this._deviceId = value;
                    this.OnPropertyChanged("DeviceId");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the USB driver version.
        /// </summary>
        /// <value>
        /// The USB driver version.
        /// </value>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UsbDriverVersion {
            get {
                return this._usbDriverVersion;
            }
            set {
                if ((object.ReferenceEquals(this._usbDriverVersion, value) != true)) {
                    if (((this._usbDriverVersion == null) || (this._usbDriverVersion.Equals(value) != true))) {
                        this._usbDriverVersion = value;
                        this.OnPropertyChanged("UsbDriverVersion");
                    }
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the service version.
        /// </summary>
        /// <value>
        /// The service version.
        /// </value>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ServiceVersion {
            get {
                return this._serviceVersion;
            }
            set {
                if ((object.ReferenceEquals(this._serviceVersion, value) != true)) {
                    if (((this._serviceVersion == null) || (this._serviceVersion.Equals(value) != true))) {
                        this._serviceVersion = value;
                        this.OnPropertyChanged("ServiceVersion");
                    }
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the open API version.
        /// </summary>
        /// <value>
        /// The open API version.
        /// </value>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OpenApiVersion {
            get {
                return this._openApiVersion;
            }
            set {
                if ((object.ReferenceEquals(this._openApiVersion, value) != true)) {
                    if (((this._openApiVersion == null) || (this._openApiVersion.Equals(value) != true))) {
                        this._openApiVersion = value;
                        this.OnPropertyChanged("OpenApiVersion");
                    }
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the update mode.
        /// </summary>
        /// <value>
        /// The update mode.
        /// </value>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(De.Lantavo.Common.Model.LantavoUpdateMode.Bidi)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public De.Lantavo.Common.Model.LantavoUpdateMode UpdateMode {
            get {
                return this._updateMode;
            }
            set {
                if ((this._updateMode.Equals(value) != true)) {
                    this._updateMode = value;
                    this.OnPropertyChanged("UpdateMode");
                }
            }
        }
        
        /// <remarks/>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Raises the <see cref="E:System.ComponentModel.INotifyPropertyChanged.PropertyChanged" /> event.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        public virtual void OnPropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
            if ((handler != null)) {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        
        /// <summary>
        /// Create a new instance of ScpOpenApiSystemVersion.
        /// </summary>
        public ScpOpenApiSystemVersion() {
            this._usbReleaseVersion = 0;
            this._vendorId = 0;
            this._productId = 0;
            this._deviceId = 0;
            this._updateMode = LantavoUpdateMode.Bidi;
        }

        /// <summary>
        /// Determines whether the specified <see cref="ScpOpenApiSystemVersion" /> is equal to this instance.
        /// </summary>
        /// <param name="other">The other.</param>
        /// <returns>
        ///   <c>true</c> if the specified other is equal; otherwise, <c>false</c>.
        /// </returns>
        public bool ValueEquals(ScpOpenApiSystemVersion other)
        {
            if (other == null)
            {
                return false;
            }
            if (ReferenceEquals(this, other))
            {
                return true;
            }
            if ((GetType() != other.GetType()))
            {
                return false;
            }
            if ((DeviceId != other.DeviceId))
            {
                return false;
            }
            if (string.Equals(OpenApiVersion, other.OpenApiVersion, StringComparison.Ordinal) != true)
            {
                return false;
            }
            if ((ProductId != other.ProductId))
            {
                return false;
            }
            if (string.Equals(ServiceVersion, other.ServiceVersion, StringComparison.Ordinal) != true)
            {
                return false;
            }
            if (string.Equals(UsbDriverVersion, other.UsbDriverVersion, StringComparison.Ordinal) != true)
            {
                return false;
            }
            if ((UsbReleaseVersion != other.UsbReleaseVersion))
            {
                return false;
            }
            if ((VendorId != other.VendorId))
            {
                return false;
            }
            if ((UpdateMode != other.UpdateMode))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Merges the specified other.
        /// </summary>
        /// <param name="other">The other.</param>
        /// <param name="updateMode">The update mode.</param>
        /// <exception cref="ArgumentNullException">other</exception>
        public void Merge(ScpOpenApiSystemVersion other, LantavoUpdateMode updateMode)
        {
            if (other == null)
            {
                throw new ArgumentNullException(nameof(other));
            }
            if (UpdateMode == updateMode)
            {
                DeviceId = other.DeviceId;
                OpenApiVersion = other.OpenApiVersion;
                ProductId = other.ProductId;
                ServiceVersion = other.ServiceVersion;
                UsbDriverVersion = other.UsbDriverVersion;
                UsbReleaseVersion = other.UsbReleaseVersion;
                VendorId = other.VendorId;
            }
        }

        /// <summary>
        /// Resets the content.
        /// </summary>
        /// <param name="updateMode">The update mode.</param>
        public void ResetContent(LantavoUpdateMode updateMode)
        {
            if (UpdateMode == updateMode)
            {
                DeviceId = 0;
                OpenApiVersion = string.Empty;
                ProductId = 0;
                ServiceVersion = string.Empty;
                UsbDriverVersion = string.Empty;
                UsbReleaseVersion = 0;
                VendorId = 0;
            }
        }
    }
}
