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
    [DataContract(Name = "LantavoPrintModeCmykProcessing", Namespace = "http://tempuri.org/LantavoXml.xsd")]
    public class LantavoPrintModeCmykProcessing : INotifyPropertyChanged { 
		
		private double _cmykLimit;



        /// <summary>
        /// This print mode meta data can use the same ICC profile as the "other" print mode meta data with cmykprocessing settings
        /// </summary>
        /// <param name="other"></param>
        /// <param name="meta"></param>
        /// <returns></returns>
        public bool CanUseSameCalibration(LantavoPrintModeCmykProcessing other, LantavoPrintModeMetaInformationEntry meta)
        {
            if (other == null) throw new ArgumentNullException("other");
            if (meta == null) throw new ArgumentNullException("meta");

            bool same = true;

            if (meta.CmykLimit.CalibrationRelevant == true) same &= this.CmykLimit == other.CmykLimit;


            return same;
        }

        /// <summary>
        /// Merge all values from other into this LantavoPrintModeCmykProcessing. Ctor will not be called.
        /// </summary>
        /// <param name="other">other LantavoPrintModeCmykProcessing</param>
        public void Merge(LantavoPrintModeCmykProcessing other)
        {
            if (other == null) throw new ArgumentNullException("other");

            this.CmykLimit = other.CmykLimit;
        }

        /// <summary>
        /// Check if this print mode entry has the same settings with the other print mode
        /// </summary>
        /// <param name="other">other LantavoPrintModeCmykProcessing</param>
        /// <returns>true, if all values are equal. false, otherwise</returns>
        public bool HasSameSetting(LantavoPrintModeCmykProcessing other)
        {
            if (other == null) throw new ArgumentNullException("other");

            return this.CmykLimit == other.CmykLimit;


        }
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
        [DataMember]
        public double CmykLimit {
			get {
				return this._cmykLimit;
			}
			set {
				if ((this._cmykLimit.Equals(value) != true)) {
					this._cmykLimit = value;
					this.OnPropertyChanged("CmykLimit");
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
