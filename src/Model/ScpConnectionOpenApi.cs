#pragma warning disable 1591

namespace De.Lantavo.Common.Model {

    /// <summary>
    /// A connection to a printer through its OpenAPI, reached at <see cref="Address"/>.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/ScpXml.xsd")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "ScpConnectionOpenApi", Namespace="http://tempuri.org/ScpXml.xsd")]
    public class ScpConnectionOpenApi : LantavoConnectionBase {

        private string _address;

        public override bool ValueEquals(LantavoConnectionBase other) {
            if (!base.ValueEquals(other)) {
                return false;
            }

            return string.Compare(Address, ((ScpConnectionOpenApi)other).Address, System.StringComparison.Ordinal) == 0;
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Address {
            get {
                return _address;
            }
            set {
                if (_address != value) {
                    _address = value;
                    OnPropertyChanged(nameof(Address));
                }
            }
        }

        public override bool IsComplete => !string.IsNullOrEmpty(Address);

        public override void UpdateFrom(LantavoConnectionBase other) {
            if (other is ScpConnectionOpenApi otherOpenApi) {
                Active = otherOpenApi.Active;
                Address = otherOpenApi.Address;
            }
        }
    }
}

#pragma warning restore 1591
