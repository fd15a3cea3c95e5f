using System;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace De.Lantavo.Common.Model
{
    [Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/LantavoXml.xsd")]
    [XmlRoot(Namespace = "http://tempuri.org/LantavoXml.xsd", IsNullable = true)]
    [DataContract(Name = "LantavoPrintModeDithering", Namespace = "http://tempuri.org/LantavoXml.xsd")]
	public class LantavoPrintModeDithering : INotifyPropertyChanged {
		
		private LantavoDitheringGamma _gamma;
		
		private double _inkMax;
		
		private LantavoCmykFloatTuple _rainbowAngle;

	    private double _lpi;
		
		private bool _clusterOnRaster;
		
		private int _numberOfMicroClusters;
		
		private bool _cmykLinearizationInRainbow;
		
		private LantavoDitheringPattern _pattern;


        /// <summary>
        /// This print mode meta data can use the same ICC profile as the "other" print mode meta data with dithering settings
        /// </summary>
        /// <param name="other"></param>
        /// <param name="meta"></param>
        /// <returns></returns>
        public bool CanUseSameCalibration(LantavoPrintModeDithering other, LantavoPrintModeMetaInformationEntry meta)
        {
            if (other == null) throw new ArgumentNullException("other");
            if (meta == null) throw new ArgumentNullException("meta");

            bool same = this.Pattern == other.Pattern;

            if (meta.Gamma.CalibrationRelevant == true)       same &= this.Gamma.Value == other.Gamma.Value && this.Gamma.Function == other.Gamma.Function;
            if (meta.InkMax.CalibrationRelevant == true)     same &= this.InkMax == other.InkMax;
            if (meta.Lpi.CalibrationRelevant == true)              same &= this.Lpi == other.Lpi;
            if (meta.RainbowAngle.CalibrationRelevant == true) same &= this.RainbowAngle.Black == other.RainbowAngle.Black && this.RainbowAngle.Cyan == other.RainbowAngle.Cyan && this.RainbowAngle.Magenta == other.RainbowAngle.Magenta && this.RainbowAngle.Yellow == other.RainbowAngle.Yellow;
            if (meta.ClusterOnRaster.CalibrationRelevant == true)         same &= this.ClusterOnRaster == other.ClusterOnRaster;
            if (meta.NumberOfMicroClusters.CalibrationRelevant == true)      same &= this.NumberOfMicroClusters == other.NumberOfMicroClusters;
            if (meta.CmykLinearizationInRainbow.CalibrationRelevant == true) same &= this.CmykLinearizationInRainbow == other.CmykLinearizationInRainbow;

            return same;
        }

        /// <summary>
        /// Merge all values from other into this LantavoPrintModeDithering. Ctor will not be called.
        /// </summary>
        /// <param name="other">other LantavoPrintModeDithering</param>
        public void Merge(LantavoPrintModeDithering other)
        {
            if (other == null) throw new ArgumentNullException("other");

            this.Pattern = other.Pattern;
            this.Gamma.Value = other.Gamma.Value;
            this.Gamma.Function = other.Gamma.Function;
            this.InkMax = other.InkMax;
            this.Lpi = other.Lpi;
            this.RainbowAngle.Black = other.RainbowAngle.Black;
            this.RainbowAngle.Cyan = other.RainbowAngle.Cyan;
            this.RainbowAngle.Magenta = other.RainbowAngle.Magenta;
            this.RainbowAngle.Yellow = other.RainbowAngle.Yellow;
            this.ClusterOnRaster = other.ClusterOnRaster;
            this.NumberOfMicroClusters = other.NumberOfMicroClusters;
            this.CmykLinearizationInRainbow = other.CmykLinearizationInRainbow;
        }

        /// <summary>
        /// Check if this print mode entry has the same settings with the other print mode
        /// </summary>
        /// <param name="other">other LantavoPrintModeDithering</param>
        /// <returns>true, if all values are equal. false, otherwise</returns>
        public bool HasSameSetting(LantavoPrintModeDithering other)
        {
            if (other == null) throw new ArgumentNullException("other");

            return this.Pattern                   == other.Pattern
                && this.Gamma.Value               == other.Gamma.Value
                && this.Gamma.Function            == other.Gamma.Function
                && this.InkMax                    == other.InkMax
                && this.Lpi                       == other.Lpi
                && this.RainbowAngle.Black        == other.RainbowAngle.Black
                && this.RainbowAngle.Cyan         == other.RainbowAngle.Cyan
                && this.RainbowAngle.Magenta      == other.RainbowAngle.Magenta 
                && this.RainbowAngle.Yellow       == other.RainbowAngle.Yellow
                && this.ClusterOnRaster           == other.ClusterOnRaster
                && this.NumberOfMicroClusters     == other.NumberOfMicroClusters
                && this.CmykLinearizationInRainbow == other.CmykLinearizationInRainbow;

        }

		
		public LantavoPrintModeDithering() {
			this._rainbowAngle = new LantavoCmykFloatTuple();
			this._gamma = new LantavoDitheringGamma();
			this._inkMax = 1D;
			this._lpi = 50;
			this._numberOfMicroClusters = 0;
		}
		
		[System.Runtime.Serialization.DataMember()]
		public LantavoDitheringGamma Gamma {
			get {
				return this._gamma;
			}
			set {
				if ((object.ReferenceEquals(this._gamma, value) != true)) {
					if (((this._gamma == null) 
								|| (this._gamma.Equals(value) != true))) {
						this._gamma = value;
						this.OnPropertyChanged("Gamma");
					}
				}
			}
		}
		
		[System.Runtime.Serialization.DataMember()]
		public double InkMax {
			get {
				return this._inkMax;
			}
			set {
				if ((this._inkMax.Equals(value) != true)) {
					this._inkMax = value;
					this.OnPropertyChanged("InkMax");
				}
			}
		}
		
		[System.Runtime.Serialization.DataMember()]
		public LantavoCmykFloatTuple RainbowAngle {
			get {
				return this._rainbowAngle;
			}
			set {
				if ((object.ReferenceEquals(this._rainbowAngle, value) != true)) {
					if (((this._rainbowAngle == null) 
								|| (this._rainbowAngle.Equals(value) != true))) {
						this._rainbowAngle = value;
						this.OnPropertyChanged("RainbowAngle");
					}
				}
			}
		}

	    [System.Runtime.Serialization.DataMember()]
	    public double Lpi {
	        get {
	            return this._lpi;
	        }
	        set {
	            if ((this._lpi.Equals(value) != true)) {
	                this._lpi = value;
	                this.OnPropertyChanged("Lpi");
	            }
	        }
	    }
		
		[System.Runtime.Serialization.DataMember()]
		public bool ClusterOnRaster {
			get {
				return this._clusterOnRaster;
			}
			set {
				if ((this._clusterOnRaster.Equals(value) != true)) {
					this._clusterOnRaster = value;
					this.OnPropertyChanged("ClusterOnRaster");
				}
			}
		}
		
		[DefaultValueAttribute(0)]
		[System.Runtime.Serialization.DataMember()]
		public int NumberOfMicroClusters {
			get {
				return this._numberOfMicroClusters;
			}
			set {
				if ((this._numberOfMicroClusters.Equals(value) != true)) {
					this._numberOfMicroClusters = value;
					this.OnPropertyChanged("NumberOfMicroClusters");
				}
			}
		}
		
		[System.Runtime.Serialization.DataMember()]
		public bool CmykLinearizationInRainbow {
			get {
				return this._cmykLinearizationInRainbow;
			}
			set {
				if ((this._cmykLinearizationInRainbow.Equals(value) != true)) {
					this._cmykLinearizationInRainbow = value;
					this.OnPropertyChanged("CmykLinearizationInRainbow");
				}
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		[System.Runtime.Serialization.DataMember()]
		public LantavoDitheringPattern Pattern {
			get {
				return this._pattern;
			}
			set {
				if ((this._pattern.Equals(value) != true)) {
					this._pattern = value;
					this.OnPropertyChanged("Pattern");
				}
			}
		}
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		public virtual void OnPropertyChanged(string propertyName) {
			PropertyChangedEventHandler handler = this.PropertyChanged;
			if ((handler != null)) {
				handler(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
