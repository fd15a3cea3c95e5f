#pragma warning disable 1591

using System.Linq;

namespace De.Lantavo.Common.Model {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ScpConnectionFolder))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ScpConnectionOpenApi))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/ScpXml.xsd")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "ScpConnectionBase", Namespace="http://tempuri.org/ScpXml.xsd")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ScpConnectionFolder))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ScpConnectionOpenApi))]
    public abstract class LantavoConnectionBase : System.ComponentModel.INotifyPropertyChanged {
        
        private bool _active;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Active {
            get {
                return _active;
            }
            set {
                if (!_active.Equals(value)) {
                    _active = value;
                    OnPropertyChanged(nameof(Active));
                }
            }
        }

        public abstract bool IsComplete { get; }

        public abstract void UpdateFrom(LantavoConnectionBase other);

        public virtual bool ValueEquals(LantavoConnectionBase other) {
            if (other == null) {
                return false;
            }

            if (ReferenceEquals(this, other)) {
                return true;
            }

            if (GetType() != other.GetType()) {
                return false;
            }

            return true;
        }

        public LantavoConnectionBase() {
            _active = false;
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public virtual void OnPropertyChanged(string propertyName) {
            this.PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/ScpXml.xsd")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "ScpConnectionFolder", Namespace="http://tempuri.org/ScpXml.xsd")]
    public class ScpConnectionFolder : LantavoConnectionBase {

        private string _folderName;

        public override bool ValueEquals(LantavoConnectionBase other) {
            if (!base.ValueEquals(other)) {
                return false;
            }

            if (string.Compare(FolderName, ((ScpConnectionFolder)other).FolderName, System.StringComparison.Ordinal) != 0) {
                return false;
            }

            return true;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FolderName {
            get {
                return _folderName;
            }
            set {
                if (ReferenceEquals(_folderName, value)) {
                    return;
                }

                if (_folderName == null || !_folderName.Equals(value)) {
                    _folderName = value;
                    OnPropertyChanged(nameof(FolderName));
                }
            }
        }

        public override bool IsComplete => !string.IsNullOrEmpty(FolderName);

        public override void UpdateFrom(LantavoConnectionBase other) {
            if (other is ScpConnectionFolder otherFolder) {
                Active = otherFolder.Active;
                FolderName = otherFolder.FolderName;
            }
        }

        public ScpConnectionFolder() {
            _folderName = "1";
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/ScpXml.xsd")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "ScpConnections", Namespace="http://tempuri.org/ScpXml.xsd")]
    public class ScpConnections : System.ComponentModel.INotifyPropertyChanged {
        
        private System.Collections.ObjectModel.ObservableCollection<ScpConnectionFolder> _folder;
        
        private System.Collections.ObjectModel.ObservableCollection<ScpConnectionOpenApi> _openApi;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public LantavoConnectionBase ActiveConnection {
            get {

                var connections = new System.Collections.Generic.List<LantavoConnectionBase>();
                connections.AddRange(_openApi);
                connections.AddRange(_folder);


                if(connections.Any()) {
                    return connections.SingleOrDefault(x => x.Active);
                }
                
                return null;
            }
        }

        public void UpdateFrom(ScpConnections connections) {
            if (connections.Folder != null) {
                var folderIndex = 0;
                foreach (var folder in connections.Folder) {
                    var localInstance = Folder.ElementAtOrDefault(folderIndex++);
                    localInstance?.UpdateFrom(folder);
                }
            }

            if (connections.OpenApi != null) {
                var openApiIndex = 0;
                foreach (var openApi in connections.OpenApi) {
                    var localInstance = OpenApi.ElementAtOrDefault(openApiIndex++);
                    localInstance?.UpdateFrom(openApi);
                }
            }
        }

        public ScpConnections() {
            _openApi = new System.Collections.ObjectModel.ObservableCollection<ScpConnectionOpenApi>();
            _folder = new System.Collections.ObjectModel.ObservableCollection<ScpConnectionFolder>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Folder")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<ScpConnectionFolder> Folder {
            get {
                return _folder;
            }
            set {
                if (ReferenceEquals(_folder, value)) {
                    return;
                }

                if (_folder == null || !_folder.Equals(value)) {
                    _folder = value;
                    OnPropertyChanged(nameof(Folder));
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("OpenApi")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<ScpConnectionOpenApi> OpenApi {
            get {
                return _openApi;
            }
            set {
                if (ReferenceEquals(_openApi, value)) {
                    return;
                }

                if (_openApi == null || !_openApi.Equals(value)) {
                    _openApi = value;
                    OnPropertyChanged(nameof(OpenApi));
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public virtual void OnPropertyChanged(string propertyName) {
            this.PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
}

#pragma warning restore 1591
