using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace De.Lantavo.Common.Model
{
    /// <summary>
    /// Information specific to print devices which are not as standardized like bidi
    /// </summary>
    [GeneratedCode("System.Xml", "4.7.3190.0")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(Namespace="http://tempuri.org/LantavoXml.xsd")]
    [XmlRoot(Namespace="http://tempuri.org/LantavoXml.xsd", IsNullable=true)]
    [DataContract(Name = "LantavoPrinterStatePrinterSpecificOpenApi", Namespace = "http://tempuri.org/LantavoXml.xsd")]
    public class LantavoPrinterStatePrinterSpecificOpenApi : object, System.ComponentModel.INotifyPropertyChanged
    {
        /// <remarks/>
        private LantavoOpenApiMachineStatus _status;
        
        /// <remarks/>
        private LantavoOpenApiCounters _counter;
        
        /// <remarks/>
        private ScpOpenApiSystemVersion _systemVersion;
        
        /// <remarks/>
        private ScpOpenApiSetting _setting;
        
        /// <remarks/>
        private LantavoOpenApiFolderInfo _folder;
        
        /// <remarks/>
        private LantavoOpenApiFeederInfo _feeder;
        
        /// <remarks/>
        private LantavoLengthRangeBidi _minimumSizeRange;
        
        /// <remarks/>
        private LantavoLengthRangeBidi _maximumSizeRange;
        
        /// <remarks/>
        private LantavoOpenApiServerStatus _serverStatus;
        
        /// <remarks/>
        private string _supportedScanner;
        
        /// <remarks/>
        private LantavoOpenApiSpeedInformation _speed;

        /// <summary>
        /// Updates the content of this OpenAPI info with the contents from <paramref name="other"/>.
        /// </summary>
        /// <param name="other">An OpenAPI info to merge with this info</param>
        /// <param name="updateMode">The source of the new information</param>
        /// <exception cref="ArgumentNullException">is thrown if <paramref name="other"/> is null.</exception>
        public void Merge(LantavoPrinterStatePrinterSpecificOpenApi other, LantavoUpdateMode updateMode)
        {
            if (other == null)
            {
                throw new ArgumentNullException("other");
            }

            this.Status?.Merge(other.Status, updateMode);
            this.Counter?.Merge(other.Counter, updateMode);
            this.SystemVersion?.Merge(other.SystemVersion, updateMode);
            this.Setting?.Merge(other.Setting, updateMode);
            this.Folder?.Merge(other.Folder, updateMode);
            this.Feeder?.Merge(other.Feeder, updateMode);
            this.ServerStatus?.Merge(other.ServerStatus, updateMode);
            this.MaximumSizeRange?.Merge(other.MaximumSizeRange, updateMode);
            this.MinimumSizeRange?.Merge(other.MinimumSizeRange, updateMode);
        }

        /// <summary>
        /// Sets all information with the updatemode <paramref name="updateMode"/> to defaults
        /// or empties then except information that is also shown in Body Text JSON response.
        /// </summary>
        /// <param name="updateMode">The update mode determining the information
        /// which should be reset.</param>
        public void ResetContent(LantavoUpdateMode updateMode)
        {
            this.Status?.ResetContent(updateMode);
            this.Counter?.ResetContent(updateMode);
            this.SystemVersion?.ResetContent(updateMode);
            this.Setting?.ResetContent(updateMode);
            this.Folder?.ResetContent(updateMode);
            this.Feeder?.ResetContent(updateMode);
            this.ServerStatus?.ResetContent(updateMode);
            this.MaximumSizeRange?.ResetContent(updateMode);
            this.MinimumSizeRange?.ResetContent(updateMode);
        }

        public static System.Guid MediaTypeAndIdToMediaGuid(string mediaTypeParameter, string mediaIdParameter)
        {
            Guid result = Guid.Empty;

            long mediaSizeType = 0;
            int mediaSizeId = 0;
            if (long.TryParse(mediaTypeParameter, out mediaSizeType) && int.TryParse(mediaIdParameter, out mediaSizeId))
            {
                //Convert a 64 bit Integer to a byte array, which is 8 byte in length 
                byte[] mediaSizeTypeBytes = BitConverter.GetBytes(mediaSizeType);

                //0 is used as the 2nd Guid argument   
                result = new Guid(mediaSizeId, 0, 0, mediaSizeTypeBytes);
            }
            else
            {
                throw new ArgumentException(LantavoNewToolsPortable.ExceptionFormat("Media Type {0} or media Id {1} not parsable as a int", mediaTypeParameter, mediaIdParameter));
            }

            return result;
        }

        public static void MediaGuidToMediaTypeAndId(Guid mediaGuid, out string mediaTypeParameter, out string mediaIdParameter)
        {
            byte[] bytes = mediaGuid.ToByteArray();

            long mediaType = BitConverter.ToInt64(bytes, 8);
            int mediaSizeId = BitConverter.ToInt32(bytes, 0);

            mediaTypeParameter = mediaType.ToString(CultureInfo.InvariantCulture);
            mediaIdParameter = mediaSizeId.ToString(CultureInfo.InvariantCulture);
        }

        public IEnumerable<int> SupportedScannerIds
        {
            get { return (this.SupportedScanner ?? string.Empty).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(s => int.Parse(s, CultureInfo.InvariantCulture)); }
        }

        public LantavoPrinterStatePrinterSpecificOpenApi()
        {
            this._speed = new LantavoOpenApiSpeedInformation();
            this._serverStatus = new LantavoOpenApiServerStatus();
            this._maximumSizeRange = new LantavoLengthRangeBidi();
            this._minimumSizeRange = new LantavoLengthRangeBidi();
            this._feeder = new LantavoOpenApiFeederInfo();
            this._folder = new LantavoOpenApiFolderInfo();
            this._setting = new ScpOpenApiSetting();
            this._systemVersion = new ScpOpenApiSystemVersion();
            this._counter = new LantavoOpenApiCounters();
            this._status = new LantavoOpenApiMachineStatus();
        }
        
        /// <remarks/>
        [DataMember]
        public LantavoOpenApiMachineStatus Status {
            get {
                return this._status;
            }
            set {
                if ((object.ReferenceEquals(this._status, value) == true)) {
                    return;
                }
                if (((this._status == null) 
                            || (this._status.Equals(value) != true))) {
                    this._status = value;
                    this.OnPropertyChanged("Status");
                }
            }
        }
        
        /// <remarks/>
        [DataMember]
        public LantavoOpenApiCounters Counter {
            get {
                return this._counter;
            }
            set {
                if ((object.ReferenceEquals(this._counter, value) == true)) {
                    return;
                }
                if (((this._counter == null) 
                            || (this._counter.Equals(value) != true))) {
                    this._counter = value;
                    this.OnPropertyChanged("Counter");
                }
            }
        }
        
        /// <remarks/>
        [DataMember]
        public ScpOpenApiSystemVersion SystemVersion {
            get {
                return this._systemVersion;
            }
            set {
                if ((object.ReferenceEquals(this._systemVersion, value) == true)) {
                    return;
                }
                if (((this._systemVersion == null) 
                            || (this._systemVersion.Equals(value) != true))) {
                    this._systemVersion = value;
                    this.OnPropertyChanged("SystemVersion");
                }
            }
        }
        
        /// <remarks/>
        [DataMember]
        public ScpOpenApiSetting Setting {
            get {
                return this._setting;
            }
            set {
                if ((object.ReferenceEquals(this._setting, value) == true)) {
                    return;
                }
                if (((this._setting == null) 
                            || (this._setting.Equals(value) != true))) {
                    this._setting = value;
                    this.OnPropertyChanged("Setting");
                }
            }
        }
        
        /// <remarks/>
        [DataMember]
        public LantavoOpenApiFolderInfo Folder {
            get {
                return this._folder;
            }
            set {
                if ((object.ReferenceEquals(this._folder, value) == true)) {
                    return;
                }
                if (((this._folder == null) 
                            || (this._folder.Equals(value) != true))) {
                    this._folder = value;
                    this.OnPropertyChanged("Folder");
                }
            }
        }
        
        /// <remarks/>
        [DataMember]
        public LantavoOpenApiFeederInfo Feeder {
            get {
                return this._feeder;
            }
            set {
                if ((object.ReferenceEquals(this._feeder, value) == true)) {
                    return;
                }
                if (((this._feeder == null) 
                            || (this._feeder.Equals(value) != true))) {
                    this._feeder = value;
                    this.OnPropertyChanged("Feeder");
                }
            }
        }
        
        /// <remarks/>
        [DataMember]
        public LantavoLengthRangeBidi MinimumSizeRange {
            get {
                return this._minimumSizeRange;
            }
            set {
                if ((object.ReferenceEquals(this._minimumSizeRange, value) == true)) {
                    return;
                }
                if (((this._minimumSizeRange == null) 
                            || (this._minimumSizeRange.Equals(value) != true))) {
                    this._minimumSizeRange = value;
                    this.OnPropertyChanged("MinimumSizeRange");
                }
            }
        }
        
        /// <remarks/>
        [DataMember]
        public LantavoLengthRangeBidi MaximumSizeRange {
            get {
                return this._maximumSizeRange;
            }
            set {
                if ((object.ReferenceEquals(this._maximumSizeRange, value) == true)) {
                    return;
                }
                if (((this._maximumSizeRange == null) 
                            || (this._maximumSizeRange.Equals(value) != true))) {
                    this._maximumSizeRange = value;
                    this.OnPropertyChanged("MaximumSizeRange");
                }
            }
        }
        
        /// <remarks/>
        [DataMember]
        public LantavoOpenApiServerStatus ServerStatus {
            get {
                return this._serverStatus;
            }
            set {
                if ((object.ReferenceEquals(this._serverStatus, value) == true)) {
                    return;
                }
                if (((this._serverStatus == null) 
                            || (this._serverStatus.Equals(value) != true))) {
                    this._serverStatus = value;
                    this.OnPropertyChanged("ServerStatus");
                }
            }
        }
        
        /// <remarks/>
        [DataMember]
        public string SupportedScanner {
            get {
                return this._supportedScanner;
            }
            set {
                if ((string.Equals(this._supportedScanner, value) == true)) {
                    return;
                }
                if (((this._supportedScanner == null) 
                            || (this._supportedScanner.Equals(value) != true))) {
                    this._supportedScanner = value;
                    this.OnPropertyChanged("SupportedScanner");
                }
            }
        }
        
        /// <remarks/>
        [DataMember]
        public LantavoOpenApiSpeedInformation Speed {
            get {
                return this._speed;
            }
            set {
                if ((object.ReferenceEquals(this._speed, value) == true)) {
                    return;
                }
                if (((this._speed == null) 
                            || (this._speed.Equals(value) != true))) {
                    this._speed = value;
                    this.OnPropertyChanged("Speed");
                }
            }
        }
        
        /// <remarks/>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <remarks/>
        public virtual void OnPropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
