using System;
using System.Collections.ObjectModel;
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
    [DataContract(Name = "LantavoPrintModeBasicSetting", Namespace = "http://tempuri.org/LantavoXml.xsd")]
	public class LantavoPrintModeBasicSetting : INotifyPropertyChanged {
		
		private ObservableCollection<LantavoColorantColor> _planes;
		
		private int _bitsPerPlane;
		
		private LantavoColorMixingMode _colorMixingMode;



        /// <summary>
        /// Merge all values from other into this LantavoPrintModeBasicSetting. Ctor will not be called.
        /// </summary>
        /// <param name="other">other LantavoPrintModeBasicSetting</param>
        public void Merge(LantavoPrintModeBasicSetting other)
        {
            if (other == null) throw new ArgumentNullException("other");

            this.BitsPerPlane = other.BitsPerPlane;
            this.ColorMixingMode = other.ColorMixingMode;

            this.Planes.ReplaceCollection(other.Planes, true);

        }


		public LantavoPrintModeBasicSetting() {
            
			this._planes = new ObservableCollection<LantavoColorantColor>();
			this._colorMixingMode = LantavoColorMixingMode.Subtractive;
		}
		
		
		[XmlElement("Planes")]
        [DataMember]
        public ObservableCollection<LantavoColorantColor> Planes {
			get {
				return this._planes;
			}
			set {
				if ((object.ReferenceEquals(this._planes, value) != true)) {
					if (((this._planes == null) 
								|| (this._planes.Equals(value) != true))) {
						this._planes = value;
						this.OnPropertyChanged("Planes");
					}
				}
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
        [DataMember]
        public int BitsPerPlane {
			get {
				return this._bitsPerPlane;
			}
			set {
				if ((this._bitsPerPlane.Equals(value) != true)) {
					this._bitsPerPlane = value;
					this.OnPropertyChanged("BitsPerPlane");
				}
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		[System.ComponentModel.DefaultValueAttribute(LantavoColorMixingMode.Subtractive)]
        [DataMember]
        public LantavoColorMixingMode ColorMixingMode {
			get {
				return this._colorMixingMode;
			}
			set {
				if ((this._colorMixingMode.Equals(value) != true)) {
					this._colorMixingMode = value;
					this.OnPropertyChanged("ColorMixingMode");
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
