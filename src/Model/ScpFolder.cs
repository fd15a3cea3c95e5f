#pragma warning disable 1591

namespace De.Lantavo.Common.Model {
    using System;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/ScpXml.xsd")]
    [DataContract(Name = "ScpFolder", Namespace = "http://tempuri.org/ScpXml.xsd")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ScpFolderInputtray))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ScpFolderOutputbin))]
    public class ScpFolder : LantavoFinishingDeviceBase {
    
        private LantavoFolderInfo _info;

        #region Value Compare and Merge member functions
        public override bool ValueEquals(LantavoFinishingDeviceBase other)
        {
            return base.ValueEquals(other) && ValueEquals(other as ScpFolder);
        }

        public bool ValueEquals(ScpFolder other)
        {
            if (other == null)
            {
                return false;
            }
            if (object.ReferenceEquals(this, other))
            {
                return true;
            }
            if (GetType() != other.GetType())
            {
                return false;
            }
            if (!base.ValueEquals(other))
            {
                return false;
            }
            if (Info == null ? other.Info != null : !Info.ValueEquals(other.Info))
            {
                return false;
            }
            return true;
        }

        public override void Merge(LantavoFinishingDeviceBase other, LantavoUpdateMode updateMode)
        {
            if (other == null)
            {
                throw new global::System.ArgumentNullException("other");
            }
            base.Merge(other, updateMode);
            ScpFolder otherAsScpFolder = other as ScpFolder;
            if (otherAsScpFolder != null && Info != null && otherAsScpFolder.Info != null) {
                Info.Merge(otherAsScpFolder.Info, updateMode);
            }
        }

        public override void ResetContent(LantavoUpdateMode updateMode)
        {
            base.ResetContent(updateMode);
            if (Info != null) {
                Info.ResetContent(updateMode);
            }
        }
        #endregion



        public ScpFolder() {
            this._info = new LantavoFolderInfo();
        }
        
        /// <remarks/>
        [DataMember()]
        public LantavoFolderInfo Info {
            get {
                return this._info;
            }
            set {
                if ((object.ReferenceEquals(this._info, value) == true)) {
                    return;
                }
                if (((this._info == null) 
                            || (this._info.Equals(value) != true))) {
                    this._info = value;
                    this.OnPropertyChanged("Info");
                }
            }
        }
    }
}

#pragma warning restore 1591

namespace De.Lantavo.Common.Model {

    /// <summary>A folder that serves as input tray.</summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/ScpXml.xsd")]
    [System.Runtime.Serialization.DataContract(Name = "ScpFolderInputtray", Namespace = "http://tempuri.org/ScpXml.xsd")]
    public class ScpFolderInputtray : ScpFolder {
    }

    /// <summary>A folder that serves as output bin.</summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/ScpXml.xsd")]
    [System.Runtime.Serialization.DataContract(Name = "ScpFolderOutputbin", Namespace = "http://tempuri.org/ScpXml.xsd")]
    public class ScpFolderOutputbin : ScpFolder {
    }
}
