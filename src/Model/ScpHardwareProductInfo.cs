#pragma warning disable 1591

namespace De.Lantavo.Common.Model {
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/ScpXml.xsd")]
    [DataContract(Name = "ScpHardwareProductInfo", Namespace = "http://tempuri.org/ScpXml.xsd")]
    public class ScpHardwareProductInfo : object, System.ComponentModel.INotifyPropertyChanged {
    
        private string _productName;
    
        private string _productNumber;
    
        private string _productManufacturer;
    
        private string _productVendor;
    
        private string _productVersion;
    
        private string _serialNumber;
    
        private LantavoUpdateMode _updateMode;

        #region Value Compare and Merge member functions
        public bool ValueEquals(ScpHardwareProductInfo other)
        {
            if (other == null)
            {
                return false;
            }
            if (object.ReferenceEquals(this, other))
            {
                return true;
            }
            if (GetType() != other.GetType())
            {
                return false;
            }
            if (!string.Equals(ProductManufacturer, other.ProductManufacturer, StringComparison.Ordinal))
            {
                return false;
            }
            if (!string.Equals(ProductVendor, other.ProductVendor, StringComparison.Ordinal))
            {
                return false;
            }
            if (!string.Equals(ProductName, other.ProductName, StringComparison.Ordinal))
            {
                return false;
            }
            if (!string.Equals(ProductNumber, other.ProductNumber, StringComparison.Ordinal))
            {
                return false;
            }
            if (!string.Equals(ProductVersion, other.ProductVersion, StringComparison.Ordinal))
            {
                return false;
            }
            if (!string.Equals(SerialNumber, other.SerialNumber, StringComparison.Ordinal))
            {
                return false;
            }
            if (UpdateMode != other.UpdateMode)
            {
                return false;
            }
            return true;
        }

        public void Merge(ScpHardwareProductInfo other, LantavoUpdateMode updateMode)
        {
            if (other == null)
            {
                throw new global::System.ArgumentNullException("other");
            }
            if (UpdateMode == updateMode)
            {
                ProductManufacturer = other.ProductManufacturer;
                ProductVendor = other.ProductVendor;
                ProductName = other.ProductName;
                ProductNumber = other.ProductNumber;
                ProductVersion = other.ProductVersion;
                SerialNumber = other.SerialNumber;
            }
        }

        public void ResetContent(LantavoUpdateMode updateMode)
        {
            if (UpdateMode == updateMode)
            {
                ProductManufacturer = string.Empty;
                ProductVendor = string.Empty;
                ProductName = string.Empty;
                ProductNumber = string.Empty;
                ProductVersion = string.Empty;
                SerialNumber = string.Empty;
            }
        }
        #endregion



        public ScpHardwareProductInfo() {
            this._updateMode = LantavoUpdateMode.Bidi;
        }
        
        /// <remarks/>
        [DataMember()]
        public string ProductName {
            get {
                return this._productName;
            }
            set {
                if ((this._productName == value))
                {
                    return;
                }
                if (((this._productName == null) 
                            || (this._productName.Equals(value) != true)))
                {
                    this._productName = value;
                    this.OnPropertyChanged("ProductName");
                }
            }
        }
        
        /// <remarks/>
        [DataMember()]
        public string ProductNumber {
            get {
                return this._productNumber;
            }
            set {
                if ((this._productNumber == value))
                {
                    return;
                }
                if (((this._productNumber == null) 
                            || (this._productNumber.Equals(value) != true)))
                {
                    this._productNumber = value;
                    this.OnPropertyChanged("ProductNumber");
                }
            }
        }
        
        /// <remarks/>
        [DataMember()]
        public string ProductManufacturer {
            get {
                return this._productManufacturer;
            }
            set {
                if ((this._productManufacturer == value))
                {
                    return;
                }
                if (((this._productManufacturer == null) 
                            || (this._productManufacturer.Equals(value) != true)))
                {
                    this._productManufacturer = value;
                    this.OnPropertyChanged("ProductManufacturer");
                }
            }
        }
        
        /// <remarks/>
        [DataMember()]
        public string ProductVendor {
            get {
                return this._productVendor;
            }
            set {
                if ((this._productVendor == value))
                {
                    return;
                }
                if (((this._productVendor == null) 
                            || (this._productVendor.Equals(value) != true)))
                {
                    this._productVendor = value;
                    this.OnPropertyChanged("ProductVendor");
                }
            }
        }
        
        /// <remarks/>
        [DataMember()]
        public string ProductVersion {
            get {
                return this._productVersion;
            }
            set {
                if ((this._productVersion == value))
                {
                    return;
                }
                if (((this._productVersion == null) 
                            || (this._productVersion.Equals(value) != true)))
                {
                    this._productVersion = value;
                    this.OnPropertyChanged("ProductVersion");
                }
            }
        }
        
        /// <remarks/>
        [DataMember()]
        public string SerialNumber {
            get {
                return this._serialNumber;
            }
            set {
                if ((this._serialNumber == value))
                {
                    return;
                }
                if (((this._serialNumber == null) 
                            || (this._serialNumber.Equals(value) != true)))
                {
                    this._serialNumber = value;
                    this.OnPropertyChanged("SerialNumber");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(LantavoUpdateMode.Bidi)]
        [DataMember()]
        public LantavoUpdateMode UpdateMode {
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
        
        public virtual void OnPropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler evt = this.PropertyChanged;
            if ((evt != null)) {
                evt(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}

#pragma warning restore 1591
