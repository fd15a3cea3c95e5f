using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Xml.Serialization;

namespace De.Lantavo.Common.Model {
	/// <remarks/>
	[GeneratedCodeAttribute("System.Xml", "4.7.3062.0")]
	[SerializableAttribute]
	[DebuggerStepThroughAttribute]
	[DesignerCategoryAttribute("code")]
	[XmlTypeAttribute(Namespace="http://tempuri.org/LantavoXml.xsd")]
	[XmlRootAttribute("ScannerInfo", Namespace="http://tempuri.org/LantavoXml.xsd", IsNullable=false)]
	public class LantavoScannerInfo : INotifyPropertyChanged {

		private LantavoHeader _lantavoHeader;

		private LantavoScannerDescription _scannerDescription;

		private LantavoScannerIconKey _iconKey;

		private int _scannerIndex;

		private LantavoScannerResolution _resolution;

		private LantavoScannerColorDepth _colorDepth;

		private string _resourceDirectory;

		private string _iccFile;

		private ScpSizeTuple _maximumSize;

		private ScpSizeTuple _minimumSize;

		private string _widthList;

		private string _gffScannerType;

		private string _gffGeneralParameters;

		private string _gffAdditionalScannerParameters;

		private string _gffAdditionalScannerJobParameters;

		private string _driverDirectory;

		private string _infFileX32;

		private string _infFileX64;

		private LantavoAvailableProperty _whiteNormalization;

		private LantavoAvailableProperty _scannerSpeedSlow;

		private LantavoInstalled _installed;

		public override string ToString() {
			return string.Format(CultureInfo.InvariantCulture, "{0} ({1})", this.ScannerDescription.DisplayName, this.Installed);
		}
		
		public LantavoScannerInfo() {
			this._maximumSize = new ScpSizeTuple();
			this._resolution = new LantavoScannerResolution();
			this._scannerDescription = new LantavoScannerDescription();
			this._lantavoHeader = new LantavoHeader();
			this._iconKey = LantavoScannerIconKey.Generic;
			this._installed = LantavoInstalled.Unknown;
		}
		
		/// <remarks/>
		[XmlElementAttribute(Order = 0)]
		public LantavoHeader LantavoHeader {
			get {
				return this._lantavoHeader;
			}
			set {
				if ((object.ReferenceEquals(this._lantavoHeader, value) != true)) {
					if ((this._lantavoHeader == null
								|| this._lantavoHeader.Equals(value) != true)) {
						this._lantavoHeader = value;
						this.OnPropertyChanged("LantavoHeader");
					}
				}
			}
		}
		
		/// <remarks/>
		[XmlElementAttribute(Order = 1)]
		public LantavoScannerDescription ScannerDescription {
			get {
				return this._scannerDescription;
			}
			set {
				if ((object.ReferenceEquals(this._scannerDescription, value) != true)) {
					if ((this._scannerDescription == null
								|| this._scannerDescription.Equals(value) != true)) {
						this._scannerDescription = value;
						this.OnPropertyChanged("ScannerDescription");
					}
				}
			}
		}
		
		/// <remarks/>
		[XmlElementAttribute(Order = 2)]
		[DefaultValueAttribute(LantavoScannerIconKey.Generic)]
		public LantavoScannerIconKey IconKey {
			get {
				return this._iconKey;
			}
			set {
				if ((this._iconKey.Equals(value) != true)) {
					this._iconKey = value;
					this.OnPropertyChanged("IconKey");
				}
			}
		}
		
		/// <remarks/>
		[XmlElementAttribute(Order = 3)]
		public int ScannerIndex {
			get {
				return this._scannerIndex;
			}
			set {
				if ((this._scannerIndex.Equals(value) != true)) {
					this._scannerIndex = value;
					this.OnPropertyChanged("ScannerIndex");
				}
			}
		}
		
		/// <remarks/>
		[XmlElementAttribute(Order = 4)]
		public LantavoScannerResolution Resolution {
			get {
				return this._resolution;
			}
			set {
				if ((object.ReferenceEquals(this._resolution, value) != true)) {
					if ((this._resolution == null
								|| this._resolution.Equals(value) != true)) {
						this._resolution = value;
						this.OnPropertyChanged("Resolution");
					}
				}
			}
		}
		
		/// <remarks/>
		[XmlElementAttribute(Order = 5)]
		public LantavoScannerColorDepth ColorDepth {
			get {
				return this._colorDepth;
			}
			set {
				if ((this._colorDepth.Equals(value) != true)) {
					this._colorDepth = value;
					this.OnPropertyChanged("ColorDepth");
				}
			}
		}
		
		/// <remarks/>
		[XmlElementAttribute(Order = 6)]
		public string ResourceDirectory {
			get {
				return this._resourceDirectory;
			}
			set {
				if ((object.ReferenceEquals(this._resourceDirectory, value) != true)) {
					if ((this._resourceDirectory == null
								|| this._resourceDirectory.Equals(value) != true)) {
						this._resourceDirectory = value;
						this.OnPropertyChanged("ResourceDirectory");
					}
				}
			}
		}
		
		/// <remarks/>
		[XmlElementAttribute(Order = 7)]
		public string IccFile {
			get {
				return this._iccFile;
			}
			set {
				if ((object.ReferenceEquals(this._iccFile, value) != true)) {
					if ((this._iccFile == null
								|| this._iccFile.Equals(value) != true)) {
						this._iccFile = value;
						this.OnPropertyChanged("IccFile");
					}
				}
			}
		}
		
		/// <remarks/>
		[XmlElementAttribute(Order = 8)]
		public ScpSizeTuple MaximumSize {
			get {
				return this._maximumSize;
			}
			set {
				if ((object.ReferenceEquals(this._maximumSize, value) != true)) {
					if ((this._maximumSize == null
								|| this._maximumSize.Equals(value) != true)) {
						this._maximumSize = value;
						this.OnPropertyChanged("MaximumSize");
					}
				}
			}
		}
		
		/// <remarks/>
		[XmlElementAttribute(Order = 9)]
		public ScpSizeTuple MinimumSize {
			get {
				return this._minimumSize;
			}
			set {
				if ((object.ReferenceEquals(this._minimumSize, value) != true)) {
					if ((this._minimumSize == null
								|| this._minimumSize.Equals(value) != true)) {
						this._minimumSize = value;
						this.OnPropertyChanged("MinimumSize");
					}
				}
			}
		}
		
		/// <remarks/>
		[XmlElementAttribute(Order = 10)]
		public string WidthList {
			get {
				return this._widthList;
			}
			set {
				if ((object.ReferenceEquals(this._widthList, value) != true)) {
					if ((this._widthList == null
								|| this._widthList.Equals(value) != true)) {
						this._widthList = value;
						this.OnPropertyChanged("WidthList");
					}
				}
			}
		}
		
		/// <remarks/>
		[XmlElementAttribute(Order = 11)]
		public string GffScannerType {
			get {
				return this._gffScannerType;
			}
			set {
				if ((object.ReferenceEquals(this._gffScannerType, value) != true)) {
					if ((this._gffScannerType == null
								|| this._gffScannerType.Equals(value) != true)) {
						this._gffScannerType = value;
						this.OnPropertyChanged("GffScannerType");
					}
				}
			}
		}
		
		/// <remarks/>
		[XmlElementAttribute(Order = 12)]
		public string GffGeneralParameters {
			get {
				return this._gffGeneralParameters;
			}
			set {
				if ((object.ReferenceEquals(this._gffGeneralParameters, value) != true)) {
					if ((this._gffGeneralParameters == null
								|| this._gffGeneralParameters.Equals(value) != true)) {
						this._gffGeneralParameters = value;
						this.OnPropertyChanged("GffGeneralParameters");
					}
				}
			}
		}
		
		/// <remarks/>
		[XmlElementAttribute(Order = 13)]
		public string GffAdditionalScannerParameters {
			get {
				return this._gffAdditionalScannerParameters;
			}
			set {
				if ((object.ReferenceEquals(this._gffAdditionalScannerParameters, value) != true)) {
					if ((this._gffAdditionalScannerParameters == null
								|| this._gffAdditionalScannerParameters.Equals(value) != true)) {
						this._gffAdditionalScannerParameters = value;
						this.OnPropertyChanged("GffAdditionalScannerParameters");
					}
				}
			}
		}
		
		/// <remarks/>
		[XmlElementAttribute(Order = 14)]
		public string GffAdditionalScannerJobParameters {
			get {
				return this._gffAdditionalScannerJobParameters;
			}
			set {
				if ((object.ReferenceEquals(this._gffAdditionalScannerJobParameters, value) != true)) {
					if ((this._gffAdditionalScannerJobParameters == null
								|| this._gffAdditionalScannerJobParameters.Equals(value) != true)) {
						this._gffAdditionalScannerJobParameters = value;
						this.OnPropertyChanged("GffAdditionalScannerJobParameters");
					}
				}
			}
		}
		
		/// <remarks/>
		[XmlElementAttribute(Order = 15)]
		public string DriverDirectory {
			get {
				return this._driverDirectory;
			}
			set {
				if ((object.ReferenceEquals(this._driverDirectory, value) != true)) {
					if ((this._driverDirectory == null
								|| this._driverDirectory.Equals(value) != true)) {
						this._driverDirectory = value;
						this.OnPropertyChanged("DriverDirectory");
					}
				}
			}
		}
		
		/// <remarks/>
		[XmlElementAttribute(Order = 16)]
		public string InfFileX32 {
			get {
				return this._infFileX32;
			}
			set {
				if ((object.ReferenceEquals(this._infFileX32, value) != true)) {
					if ((this._infFileX32 == null
								|| this._infFileX32.Equals(value) != true)) {
						this._infFileX32 = value;
						this.OnPropertyChanged("InfFileX32");
					}
				}
			}
		}
		
		/// <remarks/>
		[XmlElementAttribute(Order = 17)]
		public string InfFileX64 {
			get {
				return this._infFileX64;
			}
			set {
				if ((object.ReferenceEquals(this._infFileX64, value) != true)) {
					if ((this._infFileX64 == null
								|| this._infFileX64.Equals(value) != true)) {
						this._infFileX64 = value;
						this.OnPropertyChanged("InfFileX64");
					}
				}
			}
		}
		
		/// <remarks/>
		[XmlElementAttribute(Order = 18)]
		public LantavoAvailableProperty WhiteNormalization {
			get {
				return this._whiteNormalization;
			}
			set {
				if ((object.ReferenceEquals(this._whiteNormalization, value) != true)) {
					if ((this._whiteNormalization == null
								|| this._whiteNormalization.Equals(value) != true)) {
						this._whiteNormalization = value;
						this.OnPropertyChanged("WhiteNormalization");
					}
				}
			}
		}
		
		/// <remarks/>
		[XmlElementAttribute(Order = 19)]
		public LantavoAvailableProperty ScannerSpeedSlow {
			get {
				return this._scannerSpeedSlow;
			}
			set {
				if ((object.ReferenceEquals(this._scannerSpeedSlow, value) != true)) {
					if ((this._scannerSpeedSlow == null
								|| this._scannerSpeedSlow.Equals(value) != true)) {
						this._scannerSpeedSlow = value;
						this.OnPropertyChanged("ScannerSpeedSlow");
					}
				}
			}
		}
		
		/// <remarks/>
		[XmlElementAttribute(Order = 20)]
		[DefaultValueAttribute(LantavoInstalled.Unknown)]
		public LantavoInstalled Installed {
			get {
				return this._installed;
			}
			set {
				if ((this._installed.Equals(value) != true)) {
					this._installed = value;
					this.OnPropertyChanged("Installed");
				}
			}
		}
		
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		public virtual void OnPropertyChanged(string propertyName) {
			PropertyChangedEventHandler handler = this.PropertyChanged;
			if ((handler != null)) {
				handler(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
