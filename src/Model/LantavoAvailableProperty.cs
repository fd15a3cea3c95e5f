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
	public class LantavoAvailableProperty : INotifyPropertyChanged {
		
		private bool _available;
		
		private string _minimalVersion;

        public override string ToString() {
            if (string.IsNullOrWhiteSpace(this.MinimalVersion)) {
                return string.Format(CultureInfo.InvariantCulture, "Available={0}", this.Available);
            } else {
                return string.Format(CultureInfo.InvariantCulture, "MinimalVersion={0}, Available={1}", this.MinimalVersion, this.Available);
            }
        }

		public LantavoAvailableProperty() {
			this._available = false;
		}
		
		/// <remarks/>
		[XmlElementAttribute(Order=0)]
		[DefaultValueAttribute(false)]
		public bool Available {
			get {
				return this._available;
			}
			set {
				if ((this._available.Equals(value) != true)) {
					this._available = value;
					this.OnPropertyChanged("Available");
				}
			}
		}
		
		/// <remarks/>
		[XmlElementAttribute(Order=1)]
		public string MinimalVersion {
			get {
				return this._minimalVersion;
			}
			set {
				if ((object.ReferenceEquals(this._minimalVersion, value) != true)) {
					if ((this._minimalVersion == null
								|| this._minimalVersion.Equals(value) != true)) {
						this._minimalVersion = value;
						this.OnPropertyChanged("MinimalVersion");
					}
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
