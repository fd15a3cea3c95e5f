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
    [DataContract(Name = "LantavoPrintModeOverlapping", Namespace = "http://tempuri.org/LantavoXml.xsd")]
	public class LantavoPrintModeOverlapping : INotifyPropertyChanged {
		
		private LantavoOverlapMethod _method;
		
		private bool _useOnlyBlackAtLineBorder;
		
		private double _black;
		
		private double _color;



        /// <summary>
        /// This print mode meta data can use the same ICC profile as the "other" print mode meta data with overlapping settings
        /// </summary>
        /// <param name="other"></param>
        /// <param name="meta"></param>
        /// <returns></returns>
        public bool CanUseSameCalibration(LantavoPrintModeOverlapping other, LantavoPrintModeMetaInformationEntry meta)
        {
            if (other == null) throw new ArgumentNullException("other");
            if (meta == null) throw new ArgumentNullException("meta");

            bool same = true;
            
            if (meta.Overlap.CalibrationRelevant == true)            same &= this.Black == other.Black && this.Color == other.Color;
            if (meta.OverlapMethod.CalibrationRelevant == true)          same &= this.Method == other.Method;
            if (meta.UseOnlyBlackAtLineBorder.CalibrationRelevant == true)    same &= this.UseOnlyBlackAtLineBorder == other.UseOnlyBlackAtLineBorder;


            return same;
        }

        /// <summary>
        /// Merge all values from other into this LantavoPrintModeOverlapping. Ctor will not be called.
        /// </summary>
        /// <param name="other">other LantavoPrintModeOverlapping</param>
        public void Merge(LantavoPrintModeOverlapping other)
        {
            if (other == null) throw new ArgumentNullException("other");

            this.Method = other.Method;
            this.Black = other.Black;
            this.Color = other.Color;
            this.UseOnlyBlackAtLineBorder = other.UseOnlyBlackAtLineBorder;
        }

        /// <summary>
        /// Check if this print mode entry has the same settings with the other print mode
        /// </summary>
        /// <param name="other">other LantavoPrintModeOverlapping</param>
        /// <returns>true, if all values are equal. false, otherwise</returns>
        public bool HasSameSetting(LantavoPrintModeOverlapping other)
        {
            if (other == null) throw new ArgumentNullException("other");

            return this.Method == other.Method
                && this.Black == other.Black
                && this.Color == other.Color
                && this.UseOnlyBlackAtLineBorder == other.UseOnlyBlackAtLineBorder;

        }


		public LantavoPrintModeOverlapping() {
			this._useOnlyBlackAtLineBorder = false;
			this._black = 0D;
			this._color = 0D;
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
        [DataMember]
        public LantavoOverlapMethod Method {
			get {
				return this._method;
			}
			set {
				if ((this._method.Equals(value) != true)) {
					this._method = value;
					this.OnPropertyChanged("Method");
				}
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		[System.ComponentModel.DefaultValueAttribute(false)]
        [DataMember]
        public bool UseOnlyBlackAtLineBorder {
			get {
				return this._useOnlyBlackAtLineBorder;
			}
			set {
				if ((this._useOnlyBlackAtLineBorder.Equals(value) != true)) {
					this._useOnlyBlackAtLineBorder = value;
					this.OnPropertyChanged("UseOnlyBlackAtLineBorder");
				}
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		[System.ComponentModel.DefaultValueAttribute(0D)]
        [DataMember]
        public double Black {
			get {
				return this._black;
			}
			set {
				if ((this._black.Equals(value) != true)) {
					this._black = value;
					this.OnPropertyChanged("Black");
				}
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		[System.ComponentModel.DefaultValueAttribute(0D)]
        [DataMember]
        public double Color {
			get {
				return this._color;
			}
			set {
				if ((this._color.Equals(value) != true)) {
					this._color = value;
					this.OnPropertyChanged("Color");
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
