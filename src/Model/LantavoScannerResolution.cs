using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace De.Lantavo.Common.Model {
	
	
	/// <remarks/>
	[GeneratedCodeAttribute("System.Xml", "4.7.3062.0")]
	[SerializableAttribute]
	[DebuggerStepThroughAttribute]
	[DesignerCategoryAttribute("code")]
	[XmlTypeAttribute(Namespace="http://tempuri.org/LantavoXml.xsd")]
	public class LantavoScannerResolution : INotifyPropertyChanged {
		
		private LantavoScannerResolutionTuple _physicalResolution;
		
		private LantavoScannerResolutionTuple _minimalResolution;
		
		private LantavoScannerResolutionTuple _maximalResolution;

		public LantavoScannerResolutionTuple CalculateUsedResolution(double requestedResolution) {
			LantavoScannerResolutionTuple requestedTuple = new LantavoScannerResolutionTuple(requestedResolution);
			LantavoScannerResolutionTuple usedTuple = LantavoScannerResolutionTuple.CreateValueInRange(requestedTuple, this.MinimalResolution, this.MaximalResolution);
			return usedTuple;
		}

		public LantavoScannerResolution() {
			this._maximalResolution = new LantavoScannerResolutionTuple();
			this._minimalResolution = new LantavoScannerResolutionTuple();
			this._physicalResolution = new LantavoScannerResolutionTuple();
		}

		/// <remarks/>
		[XmlElementAttribute(Order=0)]
		public LantavoScannerResolutionTuple PhysicalResolution {
			get {
				return this._physicalResolution;
			}
			set {
				if ((object.ReferenceEquals(this._physicalResolution, value) != true)) {
					if ((this._physicalResolution == null
								|| this._physicalResolution.Equals(value) != true)) {
						this._physicalResolution = value;
						this.OnPropertyChanged("PhysicalResolution");
					}
				}
			}
		}
		
		/// <remarks/>
		[XmlElementAttribute(Order=1)]
		public LantavoScannerResolutionTuple MinimalResolution {
			get {
				return this._minimalResolution;
			}
			set {
				if ((object.ReferenceEquals(this._minimalResolution, value) != true)) {
					if ((this._minimalResolution == null
								|| this._minimalResolution.Equals(value) != true)) {
						this._minimalResolution = value;
						this.OnPropertyChanged("MinimalResolution");
					}
				}
			}
		}
		
		/// <remarks/>
		[XmlElementAttribute(Order=2)]
		public LantavoScannerResolutionTuple MaximalResolution {
			get {
				return this._maximalResolution;
			}
			set {
				if ((object.ReferenceEquals(this._maximalResolution, value) != true)) {
					if ((this._maximalResolution == null
								|| this._maximalResolution.Equals(value) != true)) {
						this._maximalResolution = value;
						this.OnPropertyChanged("MaximalResolution");
					}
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
