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
    [DataContract(Name = "LantavoPrintModeColorManagement", Namespace = "http://tempuri.org/LantavoXml.xsd")]
	public class LantavoPrintModeColorManagement : INotifyPropertyChanged {
		
		private bool _keepBlack;
		
		private string _iccFile;
		
		private bool _compensateGrey;
		
		private bool _findDarkestBlack;



        /// <summary>
        /// This print mode meta data can use the same ICC profile as the "other" print mode meta data with colormanagement settings
        /// </summary>
        /// <param name="other"></param>
        /// <param name="meta"></param>
        /// <returns></returns>
        public bool CanUseSameCalibration(LantavoPrintModeColorManagement other, LantavoPrintModeMetaInformationEntry meta)
        {
            if (other == null) throw new ArgumentNullException("other");
            if (meta == null) throw new ArgumentNullException("meta");

            bool same = true;

            if (meta.KeepBlack.CalibrationRelevant == true)          same &= this.KeepBlack == other.KeepBlack;
            if (meta.CompensateGrey.CalibrationRelevant == true)     same &= this.CompensateGrey == other.CompensateGrey;
            if (meta.FindDarkestBlack.CalibrationRelevant == true)   same &= this.FindDarkestBlack == other.FindDarkestBlack;
            
            return same;
        }

        /// <summary>
        /// Merge all values from other into this LantavoPrintModeColorManagement. Ctor will not be called.
        /// </summary>
        /// <param name="other">other LantavoPrintModeColorManagement</param>
        public void Merge(LantavoPrintModeColorManagement other)
        {
            if (other == null) throw new ArgumentNullException("other");

            this.KeepBlack = other.KeepBlack;
            this.CompensateGrey = other.CompensateGrey;
            this.FindDarkestBlack = other.FindDarkestBlack;
            this.IccFile = other.IccFile;
        }

        /// <summary>
        /// Check if this print mode entry has the same settings with the other print mode
        /// </summary>
        /// <param name="other">other LantavoPrintModeColorManagement</param>
        /// <returns>true, if all values are equal. false, otherwise</returns>
        public bool HasSameSetting(LantavoPrintModeColorManagement other, bool checkIccProfile)
        {
            if (other == null) throw new ArgumentNullException("other");

            bool result = true;
            
            result &= this.KeepBlack == other.KeepBlack;
            result &= this.CompensateGrey == other.CompensateGrey;
            result &= this.FindDarkestBlack == other.FindDarkestBlack;
            if (checkIccProfile == true)            result &= this.IccFile == other.IccFile;

            return result;
        }


		public LantavoPrintModeColorManagement() {
			this._iccFile = "";
			this._compensateGrey = false;
			this._findDarkestBlack = false;
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
        [DataMember]
        public bool KeepBlack {
			get {
				return this._keepBlack;
			}
			set {
				if ((this._keepBlack.Equals(value) != true)) {
					this._keepBlack = value;
					this.OnPropertyChanged("KeepBlack");
				}
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		[System.ComponentModel.DefaultValueAttribute("")]
        [DataMember]
        public string IccFile {
			get {
				return this._iccFile;
			}
			set {
				if ((object.ReferenceEquals(this._iccFile, value) != true)) {
					if (((this._iccFile == null) 
								|| (this._iccFile.Equals(value) != true))) {
						this._iccFile = value;
						this.OnPropertyChanged("IccFile");
					}
				}
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		[System.ComponentModel.DefaultValueAttribute(false)]
        [DataMember]
        public bool CompensateGrey {
			get {
				return this._compensateGrey;
			}
			set {
				if ((this._compensateGrey.Equals(value) != true)) {
					this._compensateGrey = value;
					this.OnPropertyChanged("CompensateGrey");
				}
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		[System.ComponentModel.DefaultValueAttribute(false)]
        [DataMember]
        public bool FindDarkestBlack {
			get {
				return this._findDarkestBlack;
			}
			set {
				if ((this._findDarkestBlack.Equals(value) != true)) {
					this._findDarkestBlack = value;
					this.OnPropertyChanged("FindDarkestBlack");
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
