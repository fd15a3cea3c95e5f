using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace De.Lantavo.Common.Model {


	/// <remarks/>
	[GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
	[SerializableAttribute]
	[DebuggerStepThroughAttribute]
	[DesignerCategoryAttribute("code")]
	[XmlTypeAttribute(Namespace = "http://tempuri.org/LantavoXml.xsd")]
	[DataContractAttribute(Name = "LantavoSizeTupleBidi", Namespace = "http://tempuri.org/LantavoXml.xsd")]
	public class LantavoSizeTupleBidi : ScpSizeTuple {

		private LantavoUpdateMode _updateMode;

		public bool ValueEquals(LantavoSizeTupleBidi other) {
			if (other == null) {
				return false;
			}
			if (object.ReferenceEquals(this, other)) {
				return true;
			}
			if (this.GetType() != other.GetType()) {
				return false;
			}

			if (!LantavoNewToolsPortable.AlmostEquals(this.X, other.X, 0.001)) {
				return false;
			}
			if (!LantavoNewToolsPortable.AlmostEquals(this.Y, other.Y, 0.001)) {
				return false;
			}
			if (this.UpdateMode != other.UpdateMode) {
				return false;
			}

			return true;
		}

		public void Merge(LantavoSizeTupleBidi other, LantavoUpdateMode updateMode) {
			if (other == null) {
				throw new ArgumentNullException(nameof(other));
			}

			if (this.UpdateMode == updateMode) {
				this.X = other.X;
				this.Y = other.Y;
			}
		}

		public void ResetContent(LantavoUpdateMode updateMode) {
			if (updateMode == this.UpdateMode) {
				this.X = 0;
				this.Y = 0;
			}
		}

		/// <remarks/>
		[XmlAttributeAttribute()]
		[DataMember]
		public LantavoUpdateMode UpdateMode {
			get {
				return this._updateMode;
			}
			set {
				if ((this._updateMode.Equals(value) != true)) {
					this._updateMode = value;
					this.OnPropertyChanged("UpdateMode");
				}
			}
		}
	}
}
