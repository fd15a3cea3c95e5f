namespace De.Lantavo.Common.Model {
    using System.CodeDom.Compiler;
    using System.Linq;
    using System.Xml.Serialization;
    using System.Collections.ObjectModel;
    using System.Runtime.Serialization;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/LantavoXml.xsd")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "LantavoFolderInfo", Namespace = "http://tempuri.org/LantavoXml.xsd")]
    public class LantavoFolderInfo : object, System.ComponentModel.INotifyPropertyChanged {
        
        private double _maximumSpeed;
        
        private LantavoFolderOptions _options;

        private ObservableCollection<LantavoFoldingProgram> _programs;
        private LantavoUpdateMode _updateMode;
        
        public bool ValueEquals(LantavoFolderInfo other) {
            if ((other == null)) {
                return false;
            }
            if ((object.ReferenceEquals(this, other) == true)) {
                return true;
            }
            if ((this.GetType() != other.GetType())) {
                return false;
            }
            if ((this.MaximumSpeed != other.MaximumSpeed)) {
                return false;
            }
            if ((this.Options != other.Options)) {
                return false;
            }
            if ((this.Programs?.Count != other.Programs?.Count)) {
                return false;
            }
            if ((this.Programs != null)) {
                foreach (LantavoFoldingProgram entry in this.Programs) {
                    // Find corresponding program in other array and check value equality
                    LantavoFoldingProgram entryOnOther = other.Programs.FirstOrDefault(x => x.Index == entry.Index);
                    if (entryOnOther == null) {
                        return false;
                    }
                    if ((entryOnOther.ValueEquals(entry) == false)) {
                        return false;
                    }
                }
            }
            return true;
        }
        
        public void Merge(LantavoFolderInfo other, LantavoUpdateMode updateMode) {

            if (other == null) {
                throw new System.ArgumentNullException(nameof(other));
            }

            EnsureCollectionPropertiesCreated();

            if (this.UpdateMode == updateMode) {
                this.MaximumSpeed = other.MaximumSpeed;
                this.Options = other.Options;

                var updatedPrograms = new System.Collections.Generic.List<LantavoFoldingProgram>(this.Programs);

                if (other.Programs != null) {
                    foreach (LantavoFoldingProgram entry in other.Programs) {
                        LantavoFoldingProgram entryOnThis = this.Programs.FirstOrDefault(x => x.Index == entry.Index);
                        if (entryOnThis != null) {

                            updatedPrograms.Remove(entryOnThis);
                            entryOnThis.Merge(entry);
                        }
                        else
                        {
                            var newEntry = new LantavoFoldingProgram();
                            newEntry.Merge(entry);

                            this.Programs.Add(newEntry);
                        }
                    }
                }

                foreach(var deletedEntry in updatedPrograms) {
                    this.Programs.Remove(deletedEntry);
                }
            }
        }

        public void ResetContent(LantavoUpdateMode updateMode) {
            if (this.UpdateMode == updateMode) {
                this.MaximumSpeed = 0;
                this.Options = 0;

                this.EnsureCollectionPropertiesCreated();
                this.Programs.Clear();
            }
        }

        [System.Runtime.Serialization.OnDeserialized]
        void OnDeserializedMethod(StreamingContext context) {
            this.EnsureCollectionPropertiesCreated();
        }

        public void EnsureCollectionPropertiesCreated() {
            if (this.Programs == null) {
                this.Programs = new ObservableCollection<LantavoFoldingProgram>();
            }
        }

        public LantavoFolderInfo() {
            this._maximumSpeed = 0D;
            this._updateMode = LantavoUpdateMode.Bidi;
        }
        
        [System.ComponentModel.DefaultValueAttribute(0D)]
        [System.Runtime.Serialization.DataMember()]
        public double MaximumSpeed {
            get {
                return this._maximumSpeed;
            }
            set {
                if ((this._maximumSpeed.Equals(value) != true)) {
                    this._maximumSpeed = value;
                    this.OnPropertyChanged("MaximumSpeed");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMember()]
        public LantavoFolderOptions Options {
            get {
                return this._options;
            }
            set {
                if ((this._options.Equals(value) != true)) {
                    this._options = value;
                    this.OnPropertyChanged("Options");
                }
            }
        }

        [System.Runtime.Serialization.DataMember()]
        [System.Xml.Serialization.XmlElementAttribute("Programs")]
        public ObservableCollection<LantavoFoldingProgram> Programs {
            get {
                return this._programs;
            }
            set {
                if ((object.ReferenceEquals(this._programs, value) != true)) {
                    if (((this._programs == null) 
                                || (this._programs.Equals(value) != true))) {
                        this._programs = value;
                        this.OnPropertyChanged("Programs");
                    }
                }
            }
        }

        [System.Runtime.Serialization.DataMember()]
        [System.ComponentModel.DefaultValueAttribute(LantavoUpdateMode.Bidi)]
        [System.Xml.Serialization.XmlAttributeAttribute()]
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

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        public virtual void OnPropertyChanged(string propertyName) {
            var propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
