using System;
using System.Linq;
using System.ComponentModel;

namespace De.Lantavo.Common.Model {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/ScpXml.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/ScpXml.xsd", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name="ScpOpenApiSetting", Namespace="http://tempuri.org/ScpXml.xsd")]
    public class ScpOpenApiSetting : System.ComponentModel.INotifyPropertyChanged {
        public const De.Lantavo.Common.Model.ScpOpenApiEnvironmentMode EnvironmentModeNeutral = ((De.Lantavo.Common.Model.ScpOpenApiEnvironmentMode)(0));
        
        public const De.Lantavo.Common.Model.ScpOpenApiMediaTypes MediaTypesNone = ((De.Lantavo.Common.Model.ScpOpenApiMediaTypes)(0));
        
        public const string LongPrintMarginPropertyName = "LongPrintMargin";
        
        public const string HighQualityPrintPropertyName = "HighQualityPrint";
        
        public const string HighCoveragePrintPropertyName = "HighCoveragePrint";
        
        public const string EnvironmentModePropertyName = "EnvironmentMode";
        
        public const string DensityAdjustmentPropertyName = "DensityAdjustment";
        
        public const string SmartSpeedPrintingPropertyName = "SmartSpeedPrinting";
        
        private System.Nullable<De.Lantavo.Common.Model.ScpOpenApiEnvironmentMode> _environmentMode;
        
        private System.Nullable<De.Lantavo.Common.Model.ScpOpenApiMediaTypes> _qualityControlDummyPrint;
        
        private bool _transferSupport;
        
        private bool _highCoveragePrint;
        
        private bool _highQualityPrint;
        
        private bool _longPrintMargin;
        
        private bool _imageExpansion;
        
        private bool _highSpeedOperation;
        
        private bool _doWireCleaningInterval;
        
        private int _wireCleaningInterval;
        
        private bool _doWireCleaningTime;
        
        private System.DateTime _wireCleaningTime;
        
        private ScpOpenApiPrintDensitySetting _printDensityRip;
        
        private ScpOpenApiPrintDensitySetting _printDensityCopy;
        
        private short _densityAdjustment;
        
        private System.Collections.ObjectModel.ObservableCollection<short> _horizontalPrintPosition;
        
        private bool _secureFileShredding;
        
        private bool _stopAfterShortPaper;
        
        private bool _smartSpeedPrinting;
        
        private bool _mediaQualityControl;
        
        private bool _folderEmergencyStop;
        
        private ushort _mediaQualityControlTime;
        
        private ushort _mediaQualityControlLength;
        
        private System.Collections.ObjectModel.ObservableCollection<bool> _mediaQualityControlForDeck;
        
        private int _trimSheetLength;
        
        private System.Collections.ObjectModel.ObservableCollection<LantavoOpenApiHeadJointSetting> _headJointAdjustment;
        
        private long _maximumNumberOfJobsQueued;
        
        private LantavoUpdateMode _updateMode;
        
        /// <remarks/>
        public event System.EventHandler<System.EventArgs> HorizontalPrintPositionChanged;
        
        /// <summary>
        /// Gets or sets the environment mode.
        /// </summary>
        /// <value>
        /// The environment mode.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public De.Lantavo.Common.Model.ScpOpenApiEnvironmentMode EnvironmentMode {
            get {
                if (_environmentMode.HasValue) {
                    return _environmentMode.Value;
                } else {
                    return ((De.Lantavo.Common.Model.ScpOpenApiEnvironmentMode)(0));
                }
            }
            set {
                if ((this._environmentMode.Equals(value) != true)) {
                    this._environmentMode = value;
                    this.OnPropertyChanged("EnvironmentMode");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EnvironmentModeSpecified {
            get {
                return this._environmentMode.HasValue;
            }
            set {
                if ((value == false)) {
                    this._environmentMode = null;
                }
            }
        }

        /// <summary>
        /// Gets or sets the quality control media types.
        /// </summary>
        /// <value>
        /// The quality control media types.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public De.Lantavo.Common.Model.ScpOpenApiMediaTypes QualityControlDummyPrint {
            get {
                if (_qualityControlDummyPrint.HasValue) {
                    return _qualityControlDummyPrint.Value;
                } else {
                    return ((De.Lantavo.Common.Model.ScpOpenApiMediaTypes)(0));
                }
            }
            set {
                if ((this._qualityControlDummyPrint.Equals(value) != true)) {
                    this._qualityControlDummyPrint = value;
                    this.OnPropertyChanged("QualityControlDummyPrint");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool QualityControlDummyPrintSpecified {
            get {
                return this._qualityControlDummyPrint.HasValue;
            }
            set {
                if ((value == false)) {
                    this._qualityControlDummyPrint = null;
                }
            }
        }

        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TransferSupport {
            get {
                return this._transferSupport;
            }
            set {
                if ((this._transferSupport.Equals(value) != true)) {
                    this._transferSupport = value;
                    this.OnPropertyChanged("TransferSupport");
                }
            }
        }

        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HighCoveragePrint {
            get {
                return this._highCoveragePrint;
            }
            set {
                if ((this._highCoveragePrint.Equals(value) != true)) {
                    this._highCoveragePrint = value;
                    this.OnPropertyChanged(ScpOpenApiSetting.HighCoveragePrintPropertyName);
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the high quality print.
        /// </summary>
        /// <value>
        /// The high quality print.
        /// </value>
        [System.ComponentModel.DefaultValueAttribute(false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HighQualityPrint {
            get {
                return this._highQualityPrint;
            }
            set {
                if ((this._highQualityPrint.Equals(value) != true)) {
                    this._highQualityPrint = value;
                    this.OnPropertyChanged(ScpOpenApiSetting.HighQualityPrintPropertyName);
                }
            }
        }

        /// <summary>
        /// Gets or sets the long print margin.
        /// </summary>
        /// <value>
        /// The long print margin.
        /// </value>
        [System.ComponentModel.DefaultValueAttribute(false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LongPrintMargin {
            get {
                return this._longPrintMargin;
            }
            set {
                if ((this._longPrintMargin.Equals(value) != true)) {
                    this._longPrintMargin = value;
                    this.OnPropertyChanged(ScpOpenApiSetting.LongPrintMarginPropertyName);
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the image expansion.
        /// </summary>
        /// <value>
        /// The image expansion.
        /// </value>
        [System.ComponentModel.DefaultValueAttribute(false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ImageExpansion {
            get {
                return this._imageExpansion;
            }
            set {
                if ((this._imageExpansion.Equals(value) != true)) {
                    this._imageExpansion = value;
                    this.OnPropertyChanged("ImageExpansion");
                }
            }
        }

        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HighSpeedOperation {
            get {
                return this._highSpeedOperation;
            }
            set {
                if ((this._highSpeedOperation.Equals(value) != true)) {
                    this._highSpeedOperation = value;
                    this.OnPropertyChanged("HighSpeedOperation");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets a value indicating whether wire cleaning by interval is enabled.
        /// </summary>
        /// <value>
        ///   <c>true</c> if wire cleaning by interval is enabled; otherwise, <c>false</c>.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DoWireCleaningInterval {
            get {
                return this._doWireCleaningInterval;
            }
            set {
                if ((this._doWireCleaningInterval.Equals(value) != true)) {
                    this._doWireCleaningInterval = value;
                    this.OnPropertyChanged("DoWireCleaningInterval");
                }
            }
        }

        /// <summary>
        /// Gets or sets the wire cleaning interval.
        /// </summary>
        /// <value>
        /// The wire cleaning interval.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int WireCleaningInterval {
            get {
                return this._wireCleaningInterval;
            }
            set {
                if ((this._wireCleaningInterval.Equals(value) != true)) {
                    this._wireCleaningInterval = value;
                    this.OnPropertyChanged("WireCleaningInterval");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets a value indicating whether wire cleaning at a set time is enabled.
        /// </summary>
        /// <value>
        ///   <c>true</c> if wire cleaning at a set time is enabled; otherwise, <c>false</c>.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DoWireCleaningTime {
            get {
                return this._doWireCleaningTime;
            }
            set {
                if ((this._doWireCleaningTime.Equals(value) != true)) {
                    this._doWireCleaningTime = value;
                    this.OnPropertyChanged("DoWireCleaningTime");
                }
            }
        }

        /// <summary>
        /// Gets or sets the wire cleaning time.
        /// </summary>
        /// <value>
        /// The wire cleaning time.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlElementAttribute(DataType="time")]
        public System.DateTime WireCleaningTime {
            get {
                return this._wireCleaningTime;
            }
            set {
                if ((this._wireCleaningTime.Equals(value) != true)) {
                    this._wireCleaningTime = value;
                    this.OnPropertyChanged("WireCleaningTime");
                }
            }
        }

        /// <summary>
        /// Gets or sets the print density RIP.
        /// </summary>
        /// <value>
        /// The print density RIP.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ScpOpenApiPrintDensitySetting PrintDensityRip {
            get {
                return this._printDensityRip;
            }
            set {
                if ((object.ReferenceEquals(this._printDensityRip, value) != true)) {
                    if (((this._printDensityRip == null) || (this._printDensityRip.Equals(value) != true))) {
                        this._printDensityRip = value;
                        this.OnPropertyChanged("PrintDensityRip");
                    }
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the print density copy.
        /// </summary>
        /// <value>
        /// The print density copy.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ScpOpenApiPrintDensitySetting PrintDensityCopy {
            get {
                return this._printDensityCopy;
            }
            set {
                if ((object.ReferenceEquals(this._printDensityCopy, value) != true)) {
                    if (((this._printDensityCopy == null) || (this._printDensityCopy.Equals(value) != true))) {
                        this._printDensityCopy = value;
                        this.OnPropertyChanged("PrintDensityCopy");
                    }
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the density adjustment.
        /// </summary>
        /// <value>
        /// The density adjustment.
        /// </value>
        [System.ComponentModel.DefaultValueAttribute(((short)(0)))]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public short DensityAdjustment {
            get {
                return this._densityAdjustment;
            }
            set {
                if ((this._densityAdjustment.Equals(value) != true)) {
                    this._densityAdjustment = value;
                    this.OnPropertyChanged(ScpOpenApiSetting.DensityAdjustmentPropertyName);
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the horizontal print position.
        /// </summary>
        /// <value>
        /// The horizontal print position.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("HorizontalPrintPosition")]
        public System.Collections.ObjectModel.ObservableCollection<short> HorizontalPrintPosition {
            get {
                return this._horizontalPrintPosition;
            }
            set {
                if ((object.ReferenceEquals(this._horizontalPrintPosition, value) != true)) {
                    if (((this._horizontalPrintPosition == null) || (this._horizontalPrintPosition.Equals(value) != true))) {
                        this._horizontalPrintPosition = value;
                        this.OnPropertyChanged("HorizontalPrintPosition");
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the secure file shredding.
        /// </summary>
        /// <value>
        /// The secure file shredding.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SecureFileShredding {
            get {
                return this._secureFileShredding;
            }
            set {
                if ((this._secureFileShredding.Equals(value) != true)) {
                    this._secureFileShredding = value;
                    this.OnPropertyChanged("SecureFileShredding");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the stop after short paper.
        /// </summary>
        /// <value>
        /// The stop after short paper.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool StopAfterShortPaper {
            get {
                return this._stopAfterShortPaper;
            }
            set {
                if ((this._stopAfterShortPaper.Equals(value) != true)) {
                    this._stopAfterShortPaper = value;
                    this.OnPropertyChanged("StopAfterShortPaper");
                }
            }
        }

        /// <summary>
        /// Gets or sets the smart speed printing.
        /// </summary>
        /// <value>
        /// The smart speed printing.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SmartSpeedPrinting {
            get {
                return this._smartSpeedPrinting;
            }
            set {
                if ((this._smartSpeedPrinting.Equals(value) != true)) {
                    this._smartSpeedPrinting = value;
                    this.OnPropertyChanged(ScpOpenApiSetting.SmartSpeedPrintingPropertyName);
                }
            }
        }

        /// <summary>
        /// Gets or sets the media quality control.
        /// </summary>
        /// <value>
        /// The media quality control.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MediaQualityControl {
            get {
                return this._mediaQualityControl;
            }
            set {
                if ((this._mediaQualityControl.Equals(value) != true)) {
                    this._mediaQualityControl = value;
                    this.OnPropertyChanged("MediaQualityControl");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the media quality control time.
        /// </summary>
        /// <value>
        /// The media quality control time.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ushort MediaQualityControlTime {
            get {
                return this._mediaQualityControlTime;
            }
            set {
                if ((this._mediaQualityControlTime.Equals(value) != true)) {
                    this._mediaQualityControlTime = value;
                    this.OnPropertyChanged("MediaQualityControlTime");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the media quality control length.
        /// </summary>
        /// <value>
        /// The media quality control length.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ushort MediaQualityControlLength {
            get {
                return this._mediaQualityControlLength;
            }
            set {
                if ((this._mediaQualityControlLength.Equals(value) != true)) {
                    this._mediaQualityControlLength = value;
                    this.OnPropertyChanged("MediaQualityControlLength");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the media quality control for deck.
        /// </summary>
        /// <value>
        /// The media quality control for deck.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("MediaQualityControlForDeck")]
        public System.Collections.ObjectModel.ObservableCollection<bool> MediaQualityControlForDeck {
            get {
                return this._mediaQualityControlForDeck;
            }
            set {
                if ((object.ReferenceEquals(this._mediaQualityControlForDeck, value) != true)) {
                    if (((this._mediaQualityControlForDeck == null) || (this._mediaQualityControlForDeck.Equals(value) != true))) {
                        this._mediaQualityControlForDeck = value;
                        this.OnPropertyChanged("MediaQualityControlForDeck");
                    }
                }
            }
        }
        
        /// <summary>
        /// Gets or sets a value indicating whether [folder emergency stop].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [folder emergency stop]; otherwise, <c>false</c>.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool FolderEmergencyStop {
            get {
                return this._folderEmergencyStop;
            }
            set {
                if ((this._folderEmergencyStop.Equals(value) != true)) {
                    this._folderEmergencyStop = value;
                    this.OnPropertyChanged("FolderEmergencyStop");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the trim sheet length.
        /// </summary>
        /// <value>
        /// The trim sheet length.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TrimSheetLength {
            get {
                return this._trimSheetLength;
            }
            set {
                if ((this._trimSheetLength.Equals(value) != true)) {
                    this._trimSheetLength = value;
                    this.OnPropertyChanged("TrimSheetLength");
                }
            }
        }

        /// <summary>
        /// Gets or sets the head joint adjustment.
        /// </summary>
        /// <value>
        /// The head joint adjustment.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("HeadJointAdjustment")]
        public System.Collections.ObjectModel.ObservableCollection<LantavoOpenApiHeadJointSetting> HeadJointAdjustment {
            get {
                return this._headJointAdjustment;
            }
            set {
                if ((object.ReferenceEquals(this._headJointAdjustment, value) != true)) {
                    if (((this._headJointAdjustment == null) || (this._headJointAdjustment.Equals(value) != true))) {
                        this._headJointAdjustment = value;
                        this.OnPropertyChanged("HeadJointAdjustment");
                    }
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the maximum number of jobs queued.
        /// </summary>
        /// <value>
        /// The maximum number of jobs queued.
        /// </value>
        [System.ComponentModel.DefaultValueAttribute(((long)(0)))]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long MaximumNumberOfJobsQueued {
            get {
                return this._maximumNumberOfJobsQueued;
            }
            set {
                if ((this._maximumNumberOfJobsQueued.Equals(value) != true)) {
                    this._maximumNumberOfJobsQueued = value;
                    this.OnPropertyChanged("MaximumNumberOfJobsQueued");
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
        /// Creates a new instance of ScpOpenApiSetting.
        /// </summary>
        public ScpOpenApiSetting() {
            this._printDensityCopy = new ScpOpenApiPrintDensitySetting();
            this._printDensityRip = new ScpOpenApiPrintDensitySetting();
            this._transferSupport = false;
            this._highCoveragePrint = false;
            this._highQualityPrint = false;
            this._longPrintMargin = false;
            this._imageExpansion = false;
            this._highSpeedOperation = false;
            this._densityAdjustment = 0;
            this._maximumNumberOfJobsQueued = 0;
        }

        /// <summary>
        /// Determines whether the specified <see cref="ScpOpenApiSetting" /> is equal to this instance.
        /// </summary>
        /// <param name="other">The other.</param>
        /// <returns>
        ///   <c>true</c> if the specified other is equal; otherwise, <c>false</c>.
        /// </returns>
        public bool ValueEquals(ScpOpenApiSetting other) {
            if (other == null)
            {
                return false;
            }
            if (ReferenceEquals(this, other))
            {
                return true;
            }
            if (GetType() != other.GetType())
            {
                return false;
            }
            if ((EnvironmentMode != other.EnvironmentMode))
            {
                return false;
            }
            if ((QualityControlDummyPrint != other.QualityControlDummyPrint))
            {
                return false;
            }
            if ((TransferSupport != other.TransferSupport))
            {
                return false;
            }
            if ((HighCoveragePrint != other.HighCoveragePrint))
            {
                return false;
            }
            if ((ImageExpansion != other.ImageExpansion))
            {
                return false;
            }
            if ((HighSpeedOperation != other.HighSpeedOperation))
            {
                return false;
            }
            if ((HighQualityPrint != other.HighQualityPrint))
            {
                return false;
            }
            if ((LongPrintMargin != other.LongPrintMargin))
            {
                return false;
            }
            if ((WireCleaningInterval != other.WireCleaningInterval))
            {
                return false;
            }
            if ((WireCleaningTime != other.WireCleaningTime))
            {
                return false;
            }
            if ((DoWireCleaningInterval != other.DoWireCleaningInterval))
            {
                return false;
            }
            if ((DoWireCleaningTime != other.DoWireCleaningTime))
            {
                return false;
            }
            if ((PrintDensityCopy.ValueEquals(other.PrintDensityCopy) != true))
            {
                return false;
            }
            if ((PrintDensityRip.ValueEquals(other.PrintDensityRip) != true))
            {
                return false;
            }
            if ((DensityAdjustment != other.DensityAdjustment))
            {
                return false;
            }
            if ((HorizontalPrintPosition.SequenceEqual(other.HorizontalPrintPosition) != true))
            {
                return false;
            }
            if (HeadJointAdjustment.Count != other.HeadJointAdjustment.Count || HeadJointAdjustment.Where((h, i) => !h.ValueEquals(other.HeadJointAdjustment[i])).Any())
            {
                return false;
            }
            if ((SecureFileShredding != other.SecureFileShredding))
            {
                return false;
            }
            if ((StopAfterShortPaper != other.StopAfterShortPaper))
            {
                return false;
            }
            if ((SmartSpeedPrinting != other.SmartSpeedPrinting))
            {
                return false;
            }
            if ((MaximumNumberOfJobsQueued != other.MaximumNumberOfJobsQueued))
            {
                return false;
            }
            if ((MediaQualityControl != other.MediaQualityControl))
            {
                return false;
            }
            if ((MediaQualityControlLength != other.MediaQualityControlLength))
            {
                return false;
            }
            if ((MediaQualityControlTime != other.MediaQualityControlTime))
            {
                return false;
            }
            if ((MediaQualityControlForDeck.SequenceEqual(other.MediaQualityControlForDeck) != true))
            {
                return false;
            }
            if ((FolderEmergencyStop != other.FolderEmergencyStop))
            {
                return false;
            }
            if ((TrimSheetLength != other.TrimSheetLength))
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
        public void Merge(ScpOpenApiSetting other, LantavoUpdateMode updateMode)
        {
            if (other == null)
            {
                throw new ArgumentNullException(nameof(other));
            }
            EnsureCollectionPropertiesCreated();
            if (UpdateMode == updateMode)
            {
                EnvironmentMode = other.EnvironmentMode;
                QualityControlDummyPrint = other.QualityControlDummyPrint;
                TransferSupport = other.TransferSupport;
                HighCoveragePrint = other.HighCoveragePrint;
                LongPrintMargin = other.LongPrintMargin;
                ImageExpansion = other.ImageExpansion;
                HighSpeedOperation = other.HighSpeedOperation;
                HighQualityPrint = other.HighQualityPrint;
                WireCleaningInterval = other.WireCleaningInterval;
                WireCleaningTime = other.WireCleaningTime;
                DoWireCleaningInterval = other.DoWireCleaningInterval;
                DoWireCleaningTime = other.DoWireCleaningTime;
                PrintDensityRip.Merge(other.PrintDensityRip);
                PrintDensityCopy.Merge(other.PrintDensityCopy);
                DensityAdjustment = other.DensityAdjustment;
                SecureFileShredding = other.SecureFileShredding;
                StopAfterShortPaper = other.StopAfterShortPaper;
                SmartSpeedPrinting = other.SmartSpeedPrinting;
                FolderEmergencyStop = other.FolderEmergencyStop;
                TrimSheetLength = other.TrimSheetLength;
                MaximumNumberOfJobsQueued = other.MaximumNumberOfJobsQueued;
                MediaQualityControl = other.MediaQualityControl;
                MediaQualityControlTime = other.MediaQualityControlTime;
                MediaQualityControlLength = other.MediaQualityControlLength;
                if (MediaQualityControlForDeck.SequenceEqual(other.MediaQualityControlForDeck) != true)
                {
                    MediaQualityControlForDeck.Clear();
                    foreach (var value in other.MediaQualityControlForDeck)
                    {
                        MediaQualityControlForDeck.Add(value);
                    }
                }
                if (HorizontalPrintPosition.SequenceEqual(other.HorizontalPrintPosition) != true)
                {
                    HorizontalPrintPosition.Clear();
                    foreach (var position in other.HorizontalPrintPosition)
                    {
                        HorizontalPrintPosition.Add(position);
                    }
                    OnHorizontalPrintPositionChanged();
                }
                if (HeadJointAdjustment.Count != other.HeadJointAdjustment.Count)
                {
                    HeadJointAdjustment.Clear();
                    foreach (var headJoint in other.HeadJointAdjustment)
                    {
                        HeadJointAdjustment.Add(headJoint);
                    }
                }
                else
                {
                    for (int i = 0; i < HeadJointAdjustment.Count; i++)
                    {
                        HeadJointAdjustment[i].Merge(other.HeadJointAdjustment[i]);
                    }
                }
            }
        }

        /// <summary>
        /// Resets the content.
        /// </summary>
        /// <param name="updateMode">The update mode.</param>
        public void ResetContent(LantavoUpdateMode updateMode)
        {
            EnsureCollectionPropertiesCreated();
            if (UpdateMode == updateMode)
            {
                EnvironmentMode = EnvironmentModeNeutral;
                QualityControlDummyPrint = MediaTypesNone;
                TransferSupport = false;
                HighCoveragePrint = false;
                HighQualityPrint = false;
                LongPrintMargin = false;
                ImageExpansion = false;
                HighSpeedOperation = false;
                WireCleaningInterval = 1000;
                WireCleaningTime = new DateTime(2000, 1, 1, 12, 0, 0);
                DoWireCleaningInterval = false;
                DoWireCleaningTime = false;
                PrintDensityCopy.ResetContent();
                PrintDensityRip.ResetContent();
                DensityAdjustment = 0;
                StopAfterShortPaper = false;
                FolderEmergencyStop = false;
                SmartSpeedPrinting = true;
                MediaQualityControl = false;
                MediaQualityControlTime = 0;
                MediaQualityControlLength = 210;
                SecureFileShredding = false;
                HorizontalPrintPosition.Clear();
                HeadJointAdjustment.Clear();
                MediaQualityControlForDeck.Clear();
                MaximumNumberOfJobsQueued = 0;
            }
        }

        /// <summary>
        /// Raises the <see cref="HorizontalPrintPositionChanged"/> event.
        /// </summary>
        private void OnHorizontalPrintPositionChanged() {
            LantavoNewToolsPortable.Raise(HorizontalPrintPositionChanged, this, new EventArgs());
        }

        /// <summary>
        /// Called when an object is deserialized.
        /// </summary>
        /// <param name="context">The streaming context.</param>
        [System.Runtime.Serialization.OnDeserialized()]
        public void OnDeserializedMethod(System.Runtime.Serialization.StreamingContext context)
        {
            EnsureCollectionPropertiesCreated();
        }

        /// <summary>
        /// Ensures that all collection properties are created and not initialized with <c>null</c>.
        /// </summary>
        public void EnsureCollectionPropertiesCreated()
        {
            if (HeadJointAdjustment == null)
            {
                HeadJointAdjustment = new System.Collections.ObjectModel.ObservableCollection<De.Lantavo.Common.Model.LantavoOpenApiHeadJointSetting>();
            }
            if (MediaQualityControlForDeck == null)
            {
                MediaQualityControlForDeck = new System.Collections.ObjectModel.ObservableCollection<bool>();
            }
            if (HorizontalPrintPosition == null)
            {
                HorizontalPrintPosition = new System.Collections.ObjectModel.ObservableCollection<short>();
            }
        }

        // Default values for fields which use the DataMember attribute.
        [System.Runtime.Serialization.OnDeserializing()]
        public void OnDeserializingMethod(System.Runtime.Serialization.StreamingContext context)
        {
            SmartSpeedPrinting = true;
        }
    }
}
