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
	[XmlTypeAttribute(Namespace="http://tempuri.org/LantavoXml.xsd")]
	[DataContractAttribute(Name="LantavoStacker", Namespace="http://tempuri.org/LantavoXml.xsd")]
	public class LantavoStacker : LantavoFinishingDeviceBase {
		
		private LantavoRemainingPaperBidi _remainingCapacity;
		
		private LantavoStackerType _type;
		
		private LantavoPaperOrder _order;
		
		private LantavoPageDeliveryOrientation _orientation;

		public override bool ValueEquals(LantavoFinishingDeviceBase other) {
			return ValueEquals(other as LantavoStacker);
		}

		public bool ValueEquals(LantavoStacker other) {
			if (other == null) {
				return false;
			}
			if (object.ReferenceEquals(this, other)) {
				return true;
			}
			if (this.GetType() != other.GetType()) {
				return false;
			}
				
			if (!base.ValueEquals(other)) {
				return false;
			}
				
			if (!this.RemainingCapacity.ValueEquals(other.RemainingCapacity)) {
				return false;
			}
			if (this.Orientation != other.Orientation) {
				return false;
			}
			if (this.Order != other.Order) {
				return false;
			}
			if (this.Type != other.Type) {
				return false;
			}

			return true;
		}

		public override void Merge(LantavoFinishingDeviceBase other, LantavoUpdateMode updateMode) {
			if (other == null) {
				throw new ArgumentNullException("other");
			}
			base.Merge(other, updateMode);
			
			if (other is LantavoStacker otherStacker) {
				this.RemainingCapacity.Merge(otherStacker.RemainingCapacity, updateMode);
			}
		}

		public override void ResetContent(LantavoUpdateMode updateMode) {
			base.ResetContent(updateMode);
			this.RemainingCapacity?.ResetContent(updateMode);
		}

		public LantavoStacker() {
			this._remainingCapacity = new LantavoRemainingPaperBidi();
			this._type = LantavoStackerType.Unknown;
			this._order = LantavoPaperOrder.Unknown;
			this._orientation = LantavoPageDeliveryOrientation.Unknown;
		}
		
		/// <remarks/>
		[DataMember]
		public LantavoRemainingPaperBidi RemainingCapacity {
			get {
				return this._remainingCapacity;
			}
			set {
				if ((object.ReferenceEquals(this._remainingCapacity, value) != true)) {
					if ((this._remainingCapacity == null
								|| this._remainingCapacity.Equals(value) != true)) {
						this._remainingCapacity = value;
						this.OnPropertyChanged("RemainingCapacity");
					}
				}
			}
		}
		
		/// <remarks/>
		[XmlAttributeAttribute()]
		[DefaultValueAttribute(LantavoStackerType.Unknown)]
		[DataMember]
		public LantavoStackerType Type {
			get {
				return this._type;
			}
			set {
				if ((this._type.Equals(value) != true)) {
					this._type = value;
					this.OnPropertyChanged("Type");
				}
			}
		}
		
		/// <remarks/>
		[XmlAttributeAttribute()]
		[DefaultValueAttribute(LantavoPaperOrder.Unknown)]
		[DataMember]
		public LantavoPaperOrder Order {
			get {
				return this._order;
			}
			set {
				if ((this._order.Equals(value) != true)) {
					this._order = value;
					this.OnPropertyChanged("Order");
				}
			}
		}
		
		/// <remarks/>
		[XmlAttributeAttribute()]
		[DefaultValueAttribute(LantavoPageDeliveryOrientation.Unknown)]
		[DataMember]
		public LantavoPageDeliveryOrientation Orientation {
			get {
				return this._orientation;
			}
			set {
				if ((this._orientation.Equals(value) != true)) {
					this._orientation = value;
					this.OnPropertyChanged("Orientation");
				}
			}
		}
	}
}
