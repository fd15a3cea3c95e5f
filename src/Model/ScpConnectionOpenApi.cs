/*
 * Describes a printer connection reached by hostname, adding hostname-based value equality,
 * completeness and copying to the shared connection base. ValueEquals defers to the base
 * comparison first and compares hostnames only if that passes. The Hostname setter raises a change
 * notification only when the value really changes.
 */
#pragma warning disable 1591

namespace De.Lantavo.Common.Model {

    /// <summary>
    /// A connection to a printer through its OpenAPI, reached by <see cref="Hostname"/>.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/ScpXml.xsd")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "ScpConnectionOpenApi", Namespace="http://tempuri.org/ScpXml.xsd")]
    public class ScpConnectionOpenApi : LantavoConnectionBase {

        private string _hostname;

        public override bool ValueEquals(LantavoConnectionBase other) {
            if (!base.ValueEquals(other)) {
                return false;
            }

            // Hostnames compare ordinally, so "Printer" and "printer" make two connections
            // unequal.
            return string.Compare(Hostname, ((ScpConnectionOpenApi)other).Hostname, System.StringComparison.Ordinal) == 0;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Hostname {
            get {
                return _hostname;
            }
            set {
                if (_hostname != value) {
                    _hostname = value;
                    OnPropertyChanged(nameof(Hostname));
                }
            }
        }

        /// <summary>
        /// A null or empty hostname leaves the connection incomplete.
        /// </summary>
        public override bool IsComplete => !string.IsNullOrEmpty(Hostname);

        /// <summary>
        /// Copies Active and Hostname only from another OpenAPI connection; any other connection
        /// type is ignored without error.
        /// </summary>
        public override void UpdateFrom(LantavoConnectionBase other) {
            if (other is ScpConnectionOpenApi otherOpenApi) {
                Active = otherOpenApi.Active;
                Hostname = otherOpenApi.Hostname;
            }
        }
    }
}

#pragma warning restore 1591
