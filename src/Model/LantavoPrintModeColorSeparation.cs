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
    [DataContract(Name = "LantavoPrintModeColorSeparation", Namespace = "http://tempuri.org/LantavoXml.xsd")]
	public class LantavoPrintModeColorSeparation : INotifyPropertyChanged {
		
		private LantavoCmyFloatTuple _cmykColorEnlarge;
		
		private LantavoCmykFloatTuple _cymkGrayLimit;
        	
		private LantavoTertiarySeparationSetting _tertiary;
		
		private bool _calculateMaximumBlack;
		
		private bool _useNewSeparationMode;


        /// <summary>
        /// This print mode meta data can use the same ICC profile as the "other" print mode meta data with colorseparation settings
        /// </summary>
        /// <param name="other"></param>
        /// <param name="meta"></param>
        /// <returns></returns>
        public bool CanUseSameCalibration(LantavoPrintModeColorSeparation other, LantavoPrintModeMetaInformationEntry meta)
        {
            if (other == null) throw new ArgumentNullException("other");
            if (meta == null) throw new ArgumentNullException("meta");

            bool same = true;

            if (meta.CmykColorEnlarge.CalibrationRelevant == true)   same &= this.CmykColorEnlarge.Cyan == other.CmykColorEnlarge.Cyan && this.CmykColorEnlarge.Magenta == other.CmykColorEnlarge.Magenta && this.CmykColorEnlarge.Yellow == other.CmykColorEnlarge.Yellow;
            if (meta.CymkGrayLimit.CalibrationRelevant == true)      same &= this.CymkGrayLimit.Black == other.CymkGrayLimit.Black && this.CymkGrayLimit.Cyan == other.CymkGrayLimit.Cyan && this.CymkGrayLimit.Magenta == other.CymkGrayLimit.Magenta && this.CymkGrayLimit.Yellow == other.CymkGrayLimit.Yellow;
            same &= this.Tertiary.CanUseSameCalibration(other.Tertiary, meta);


            if (meta.CalculateMaximumBlack.CalibrationRelevant == true)  same &= this.CalculateMaximumBlack == other.CalculateMaximumBlack;
            if (meta.UseNewSeparationMode.CalibrationRelevant == true)       same &= this.UseNewSeparationMode == other.UseNewSeparationMode;

            return same;
        }

        /// <summary>
        /// Merge all values from other into this LantavoPrintModeColorSeparation. Ctor will not be called.
        /// </summary>
        /// <param name="other">other LantavoPrintModeColorSeparation</param>
        public void Merge(LantavoPrintModeColorSeparation other)
        {
            if (other == null) throw new ArgumentNullException("other");

            this.Tertiary.Merge(other.Tertiary);

            this.CmykColorEnlarge.Cyan = other.CmykColorEnlarge.Cyan;
            this.CmykColorEnlarge.Magenta = other.CmykColorEnlarge.Magenta;
            this.CmykColorEnlarge.Yellow = other.CmykColorEnlarge.Yellow;

            this.CymkGrayLimit.Black = other.CymkGrayLimit.Black;
            this.CymkGrayLimit.Cyan = other.CymkGrayLimit.Cyan;
            this.CymkGrayLimit.Magenta = other.CymkGrayLimit.Magenta;
            this.CymkGrayLimit.Yellow = other.CymkGrayLimit.Yellow;

            this.CalculateMaximumBlack = other.CalculateMaximumBlack;
            this.UseNewSeparationMode = other.UseNewSeparationMode;
        }

        /// <summary>
        /// Check if this print mode entry has the same settings with the other print mode
        /// </summary>
        /// <param name="other">other LantavoPrintModeColorSeparation</param>
        /// <returns>true, if all values are equal. false, otherwise</returns>
        public bool HasSameSetting(LantavoPrintModeColorSeparation other)
        {
            if (other == null) throw new ArgumentNullException("other");

            return this.Tertiary.HasSameSetting(other.Tertiary)
                && this.CmykColorEnlarge.Cyan == other.CmykColorEnlarge.Cyan
                && this.CmykColorEnlarge.Magenta == other.CmykColorEnlarge.Magenta
                && this.CmykColorEnlarge.Yellow == other.CmykColorEnlarge.Yellow
                && this.CymkGrayLimit.Black == other.CymkGrayLimit.Black
                && this.CymkGrayLimit.Cyan == other.CymkGrayLimit.Cyan
                && this.CymkGrayLimit.Magenta == other.CymkGrayLimit.Magenta
                && this.CymkGrayLimit.Yellow == other.CymkGrayLimit.Yellow
                && this.CalculateMaximumBlack == other.CalculateMaximumBlack
                && this.UseNewSeparationMode == other.UseNewSeparationMode;
        }


		
		public LantavoPrintModeColorSeparation() {
			this._tertiary = new LantavoTertiarySeparationSetting();
			this._cymkGrayLimit = new LantavoCmykFloatTuple();
			this._cmykColorEnlarge = new LantavoCmyFloatTuple();
		}
		
		[System.Runtime.Serialization.DataMember()]
		public LantavoCmyFloatTuple CmykColorEnlarge {
			get {
				return this._cmykColorEnlarge;
			}
			set {
				if ((object.ReferenceEquals(this._cmykColorEnlarge, value) != true)) {
					if (((this._cmykColorEnlarge == null) 
								|| (this._cmykColorEnlarge.Equals(value) != true))) {
						this._cmykColorEnlarge = value;
						this.OnPropertyChanged("CmykColorEnlarge");
					}
				}
			}
		}
		
		[System.Runtime.Serialization.DataMember()]
		public LantavoCmykFloatTuple CymkGrayLimit {
			get {
				return this._cymkGrayLimit;
			}
			set {
				if ((object.ReferenceEquals(this._cymkGrayLimit, value) != true)) {
					if (((this._cymkGrayLimit == null) 
								|| (this._cymkGrayLimit.Equals(value) != true))) {
						this._cymkGrayLimit = value;
						this.OnPropertyChanged("CymkGrayLimit");
					}
				}
			}
		}
		
		[System.Runtime.Serialization.DataMember()]
		public LantavoTertiarySeparationSetting Tertiary {
			get {
				return this._tertiary;
			}
			set {
				if ((object.ReferenceEquals(this._tertiary, value) != true)) {
					if (((this._tertiary == null) 
								|| (this._tertiary.Equals(value) != true))) {
						this._tertiary = value;
						this.OnPropertyChanged("Tertiary");
					}
				}
			}
		}
		
		[System.Runtime.Serialization.DataMember()]
		public bool CalculateMaximumBlack {
			get {
				return this._calculateMaximumBlack;
			}
			set {
				if ((this._calculateMaximumBlack.Equals(value) != true)) {
					this._calculateMaximumBlack = value;
					this.OnPropertyChanged("CalculateMaximumBlack");
				}
			}
		}
		
		[System.Runtime.Serialization.DataMember()]
		public bool UseNewSeparationMode {
			get {
				return this._useNewSeparationMode;
			}
			set {
				if ((this._useNewSeparationMode.Equals(value) != true)) {
					this._useNewSeparationMode = value;
					this.OnPropertyChanged("UseNewSeparationMode");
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
