using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace De.Lantavo.Common.Model {
	/// <remarks/>
	[DataContract(Name = "LantavoSizeTuple", Namespace = "http://tempuri.org/LantavoXml.xsd")]
	[Serializable()]
	[XmlInclude(typeof(LantavoSizeTupleBidi))]
	[DebuggerStepThroughAttribute()]
	[DesignerCategoryAttribute("code")]
	[XmlTypeAttribute(Namespace = "http://tempuri.org/LantavoXml.xsd")]
	[XmlRootAttribute(Namespace = "http://tempuri.org/LantavoXml.xsd", IsNullable = true)]
	[GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
	public class ScpSizeTuple : INotifyPropertyChanged {

		private double _x;

		private double _y;

		/// <remarks />
		[DataMember]
		public double X {
			get {
				return this._x;
			}
			set {
				if ((this._x.Equals(value) != true)) {
					this._x = value;
					this.OnPropertyChanged("X");
				}
			}
		}

		/// <remarks />
		[DataMember]
		public double Y {
			get {
				return this._y;
			}
			set {
				if ((this._y.Equals(value) != true)) {
					this._y = value;
					this.OnPropertyChanged("Y");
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
