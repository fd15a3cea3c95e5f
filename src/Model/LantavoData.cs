using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace De.Lantavo.Common.Model
{
    [GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://tempuri.org/LantavoXml.xsd")]
    [DataContractAttribute(Name="LantavoExitTray", Namespace="http://tempuri.org/LantavoXml.xsd")]
    public class LantavoExitTray : object, INotifyPropertyChanged {
        public bool ValueEquals(LantavoExitTray other)
        {
            if (other == null) return false;
            if (ReferenceEquals(this, other)) return true;
            if (this.GetType() != other.GetType()) return false;
            if (!Index.Equals(other.Index)) return false;
            if (!String.Equals(DisplayName, other.DisplayName)) return false;
            if (!Installed.ValueEquals(other.Installed)) return false;
            if (!ProductInfo.ValueEquals(other.ProductInfo)) return false;
            if (!MaximumSize.ValueEquals(other.MaximumSize)) return false;
            if (!State.ValueEquals(other.State)) return false;
            return true;
        }
        public void Merge(LantavoExitTray other, LantavoUpdateMode updateMode)
        {
            if (other == null) throw new ArgumentNullException(nameof(other));
            Installed.Merge(other.Installed, updateMode);
            ProductInfo.Merge(other.ProductInfo, updateMode);
            MaximumSize.Merge(other.MaximumSize,updateMode);
            State.Merge(other.State,updateMode);
        }

        public void ResetContent(LantavoUpdateMode updateMode)
        {
            Installed?.ResetContent(updateMode);
            ProductInfo?.ResetContent(updateMode);
            MaximumSize?.ResetContent(updateMode);
            State?.ResetContent(updateMode);
        }
        private LantavoInstallInfoBidi _installed;
        
        private ScpHardwareProductInfo _productInfo;
        
        private LantavoSizeTupleBidi _maximumSize;
        
        private LantavoExitTrayState _state;
        
        private int _index;

        private LantavoPaperOrder _paperOrder;

        private string _displayName;

        private ScpExitTrayLocation _location;

        public LantavoExitTray() {
            this._productInfo = new ScpHardwareProductInfo();
            this._state = new LantavoExitTrayState();
            this._maximumSize = new LantavoSizeTupleBidi();
            this._installed = new LantavoInstallInfoBidi();
            this._paperOrder = LantavoPaperOrder.Unknown;
            this._location = ScpExitTrayLocation.Default;
        }
        
        [DataMemberAttribute()]
        public LantavoInstallInfoBidi Installed {
            get {
                return this._installed;
            }
            set {
                if (object.ReferenceEquals(this._installed, value)) {
                    return;
                }
                if ((this._installed == null)) {
                    this._installed = value;
                    this.OnPropertyChanged("Installed");
                } else if (!this._installed.Equals(value)) {
                    this._installed = value;
                    this.OnPropertyChanged("Installed");
                }
            }
        }
        
        [DataMemberAttribute()]
        public ScpHardwareProductInfo ProductInfo {
            get {
                return this._productInfo;
            }
            set {
                if (object.ReferenceEquals(this._productInfo, value)) {
                    return;
                }
                if ((this._productInfo == null)) {
                    this._productInfo = value;
                    this.OnPropertyChanged("ProductInfo");
                } else if (!this._productInfo.Equals(value)) {
                    this._productInfo = value;
                    this.OnPropertyChanged("ProductInfo");
                }
            }
        }
        
        [DataMemberAttribute()]
        public LantavoSizeTupleBidi MaximumSize {
            get {
                return this._maximumSize;
            }
            set {
                if (object.ReferenceEquals(this._maximumSize, value)) {
                    return;
                }
                if ((this._maximumSize == null)) {
                    this._maximumSize = value;
                    this.OnPropertyChanged("MaximumSize");
                } else if (!this._maximumSize.Equals(value)) {
                    this._maximumSize = value;
                    this.OnPropertyChanged("MaximumSize");
                }
            }
        }
        
        [DataMemberAttribute()]
        public LantavoExitTrayState State {
            get {
                return this._state;
            }
            set {
                if (object.ReferenceEquals(this._state, value)) {
                    return;
                }
                if ((this._state == null)) {
                    this._state = value;
                    this.OnPropertyChanged("State");
                } else if (!this._state.Equals(value)) {
                    this._state = value;
                    this.OnPropertyChanged("State");
                }
            }
        }
        
        [XmlAttributeAttribute()]
        [DataMemberAttribute()]
        public int Index {
            get {
                return this._index;
            }
            set {
                if ((this._index.Equals(value) != true)) {
                    this._index = value;
                    this.OnPropertyChanged("Index");
                }
            }
        }

        [XmlAttributeAttribute()]
        [DefaultValueAttribute(LantavoPaperOrder.Unknown)]
        [DataMemberAttribute()]
        public LantavoPaperOrder PaperOrder {
            get {
                return this._paperOrder;
            }
            set {
                if ((this._paperOrder.Equals(value) != true)) {
                    this._paperOrder = value;
                    this.OnPropertyChanged("PaperOrder");
                }
            }
        }

        [XmlAttributeAttribute()]
        [DataMemberAttribute()]
        public string DisplayName {
            get {
                return this._displayName;
            }
            set {
                if (object.ReferenceEquals(this._displayName, value)) {
                    return;
                }
                if ((this._displayName == null)) {
                    this._displayName = value;
                    this.OnPropertyChanged("DisplayName");
                } else if (!this._displayName.Equals(value)) {
                    this._displayName = value;
                    this.OnPropertyChanged("DisplayName");
                }
            }
        }

        [XmlAttributeAttribute()]
        [DefaultValueAttribute(ScpExitTrayLocation.Default)]
        [DataMemberAttribute()]
        public ScpExitTrayLocation Location {
            get {
                return this._location;
            }
            set {
                if ((this._location.Equals(value) != true)) {
                    this._location = value;
                    this.OnPropertyChanged("Location");
                }
            }
        }
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        public virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }


    [GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://tempuri.org/LantavoXml.xsd")]
    [DataContractAttribute(Name="LantavoExitTrayState", Namespace="http://tempuri.org/LantavoXml.xsd")]
    public class LantavoExitTrayState : object, INotifyPropertyChanged {


        public bool ValueEquals(LantavoExitTrayState other)
        {
            if (other == null) return false;
            if (ReferenceEquals(this, other)) return true;
            if (this.GetType() != other.GetType()) return false;
            if (!Errors.Equals(other.Errors)) return false;
            if (!this.UpdateMode.Equals(other.UpdateMode)) return false;
            return true;
        }
        public void Merge(LantavoExitTrayState other, LantavoUpdateMode updateMode)
        {
            if (other == null) throw new ArgumentNullException(nameof(other));
            if (this._updateMode == updateMode)
            {
                Errors = other.Errors;
            }
        }



        private LantavoExitTrayErrors _errors;
        
        private LantavoUpdateMode _updateMode;

        
        public const LantavoExitTrayErrors LantavoExitTrayErrorsNone = ((LantavoExitTrayErrors)(0));

        public LantavoExitTrayState() {
            this._updateMode = LantavoUpdateMode.Bidi;
        }
        
        [DataMemberAttribute()]
        public LantavoExitTrayErrors Errors {
            get {
                return this._errors;
            }
            set {
                if ((this._errors.Equals(value) != true)) {
                    this._errors = value;
                    this.OnPropertyChanged("Errors");
                }
            }
        }

        [XmlAttributeAttribute()]
        [DefaultValueAttribute(LantavoUpdateMode.Bidi)]
        [DataMemberAttribute()]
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
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        public virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public void ResetContent(LantavoUpdateMode updateMode)
        {
            if (this.UpdateMode == updateMode)
            {
                Errors = LantavoExitTrayErrorsNone;
            }
        }
    }


    [GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://tempuri.org/LantavoXml.xsd")]
    [DataContractAttribute(Name="LantavoFeeder", Namespace="http://tempuri.org/LantavoXml.xsd")]
    public class LantavoFeeder : object, INotifyPropertyChanged {

        public const string TypePropertyName = "Type";
        
        public bool MediaSizePossible(LantavoMediaSize value)
        {
            if (value == null)
                throw new ArgumentNullException(nameof(value));
            bool ret = value.IsFavorite;
            if (value.ExcludedFeeders.Contains(Index))
            {
                ret = false;
            }
            switch (Type)
            {
                case ScpFeederType.Roll:
                    ret = ret && value.CutType == LantavoMediaCutType.RollPaper;
                    break;
                case ScpFeederType.Sheet:
                case ScpFeederType.MultiSheet:
                    ret = ret && value.CutType == LantavoMediaCutType.CutPaper;
                    break;
                default:
                    ret = false;
                    break;
            }
            if (MaximumSize != null && MaximumSize.UpdateMode != LantavoUpdateMode.Ignore)
            {
                switch(value.CutType)
                {
                    case LantavoMediaCutType.RollPaper:
                        ret = ret && MaximumSize.X >= value.X;
                        break;
                    case LantavoMediaCutType.CutPaper:
                        ret = ret && MaximumSize.X >= value.X && MaximumSize.Y >= value.Y;
                        break;
                    default:
                        ret = false;
                        break;
                }
            }
            if (MinimumSize != null && MinimumSize.UpdateMode != LantavoUpdateMode.Ignore)
            {
                switch (value.CutType)
                {
                    case LantavoMediaCutType.RollPaper:
                        ret = ret && MinimumSize.X <= value.X;
                        break;
                    case LantavoMediaCutType.CutPaper:
                        ret = ret && MinimumSize.X <= value.X && MinimumSize.Y <= value.Y;
                        break;
                    default:
                        ret = false;
                        break;
                }
            }
            return ret;
        }

        public bool ValueEquals(LantavoFeeder other)
        {
            if (other == null) return false;
            if (ReferenceEquals(this, other)) return true;
            if (this.GetType() != other.GetType()) return false;
            if (!Index.Equals(other.Index)) return false;
            if (!String.Equals(ParameterName, other.ParameterName)) return false;
            if (!Type.Equals(other.Type)) return false;
            if (!String.Equals(Name, other.Name)) return false;
            if (Installed == null ? other.Installed != null : !Installed.ValueEquals(other.Installed)) return false;
            if (MaximumSize == null ? other.MaximumSize != null : !MaximumSize.ValueEquals(other.MaximumSize)) return false;
            if (MinimumSize == null ? other.MinimumSize != null : !MinimumSize.ValueEquals(other.MinimumSize)) return false;
            if (LoadedMedia == null ? other.LoadedMedia != null : !LoadedMedia.ValueEquals(other.LoadedMedia)) return false;
            if (ProductInfo == null ? other.ProductInfo != null : !ProductInfo.ValueEquals(other.ProductInfo)) return false;
            if (State == null ? other.State != null : !State.ValueEquals(other.State)) return false;
            return true;
        }
        public void Merge(LantavoFeeder other, LantavoUpdateMode updateMode)
        {
            if (other == null) throw new ArgumentNullException(nameof(other));
            Type = other.Type;
            Installed.Merge(other.Installed, updateMode);
            LoadedMedia.Merge(other.LoadedMedia, updateMode);
            if (ProductInfo != null)
            {
                ProductInfo.Merge(other.ProductInfo, updateMode);
            }
            else
            {
                ProductInfo = other.ProductInfo;
            }
            State.Merge(other.State, updateMode);
            if (MaximumSize != null)
            {
                MaximumSize.Merge(other.MaximumSize, updateMode);
            } else {
                MaximumSize = other.MaximumSize;
            }
            if (MinimumSize != null)
            {
                MinimumSize.Merge(other.MinimumSize, updateMode);
            }
            else
            {
                MinimumSize = other.MinimumSize;
            }
        }

        public void ResetContent(LantavoUpdateMode updateMode)
        {
            Installed?.ResetContent(updateMode);
            LoadedMedia?.ResetContent(updateMode);
            ProductInfo?.ResetContent(updateMode);
            State?.ResetContent(updateMode);
        }

        public override string ToString()
        {
            return "Type=" + Type.ToString() + ", State=(" + (this.State != null ? this.State.ToString() : "<n.a.>") + "), LoadedMedia=("+ (this.LoadedMedia != null ? this.LoadedMedia.ToString() : "<n.a.>") +")";
        }

        private ScpHardwareProductInfo _productInfo;
        
        private LantavoSizeTupleBidi _maximumSize;
        
        private LantavoSizeTupleBidi _minimumSize;
        
        private LantavoLoadedMedia _loadedMedia;
        
        private LantavoFeederState _state;
        
        private LantavoInstallInfoBidi _installed;

        private string _name;

        private uint _index;

        private string _parameterName;

        private ScpFeederType _type;

        public LantavoFeeder() {
            this._installed = new LantavoInstallInfoBidi();
            this._state = new LantavoFeederState();
            this._loadedMedia = new LantavoLoadedMedia();
        }
        
        [DataMemberAttribute()]
        public ScpHardwareProductInfo ProductInfo {
            get {
                return this._productInfo;
            }
            set {
                if (object.ReferenceEquals(this._productInfo, value)) {
                    return;
                }
                if ((this._productInfo == null)) {
                    this._productInfo = value;
                    this.OnPropertyChanged("ProductInfo");
                } else if (!this._productInfo.Equals(value)) {
                    this._productInfo = value;
                    this.OnPropertyChanged("ProductInfo");
                }
            }
        }
        
        [DataMemberAttribute()]
        public LantavoSizeTupleBidi MaximumSize {
            get {
                return this._maximumSize;
            }
            set {
                if (object.ReferenceEquals(this._maximumSize, value)) {
                    return;
                }
                if ((this._maximumSize == null)) {
                    this._maximumSize = value;
                    this.OnPropertyChanged("MaximumSize");
                } else if (!this._maximumSize.Equals(value)) {
                    this._maximumSize = value;
                    this.OnPropertyChanged("MaximumSize");
                }
            }
        }
        
        [DataMemberAttribute()]
        public LantavoSizeTupleBidi MinimumSize {
            get {
                return this._minimumSize;
            }
            set {
                if (object.ReferenceEquals(this._minimumSize, value)) {
                    return;
                }
                if ((this._minimumSize == null)) {
                    this._minimumSize = value;
                    this.OnPropertyChanged("MinimumSize");
                } else if (!this._minimumSize.Equals(value)) {
                    this._minimumSize = value;
                    this.OnPropertyChanged("MinimumSize");
                }
            }
        }

        [DataMemberAttribute()]
        public LantavoLoadedMedia LoadedMedia {
            get {
                return this._loadedMedia;
            }
            set {
                if (object.ReferenceEquals(this._loadedMedia, value)) {
                    return;
                }
                if ((this._loadedMedia == null)) {
                    this._loadedMedia = value;
                    this.OnPropertyChanged("LoadedMedia");
                } else if (!this._loadedMedia.Equals(value)) {
                    this._loadedMedia = value;
                    this.OnPropertyChanged("LoadedMedia");
                }
            }
        }
        
        [DataMemberAttribute()]
        public LantavoFeederState State {
            get {
                return this._state;
            }
            set {
                if (object.ReferenceEquals(this._state, value)) {
                    return;
                }
                if ((this._state == null)) {
                    this._state = value;
                    this.OnPropertyChanged("State");
                } else if (!this._state.Equals(value)) {
                    this._state = value;
                    this.OnPropertyChanged("State");
                }
            }
        }
        
        [DataMemberAttribute()]
        public LantavoInstallInfoBidi Installed {
            get {
                return this._installed;
            }
            set {
                if (object.ReferenceEquals(this._installed, value)) {
                    return;
                }
                if ((this._installed == null)) {
                    this._installed = value;
                    this.OnPropertyChanged("Installed");
                } else if (!this._installed.Equals(value)) {
                    this._installed = value;
                    this.OnPropertyChanged("Installed");
                }
            }
        }

        [XmlAttributeAttribute()]
        [DataMemberAttribute()]
        public string Name {
            get {
                return this._name;
            }
            set {
                if (object.ReferenceEquals(this._name, value)) {
                    return;
                }
                if ((this._name == null)) {
                    this._name = value;
                    this.OnPropertyChanged("Name");
                } else if (!this._name.Equals(value)) {
                    this._name = value;
                    this.OnPropertyChanged("Name");
                }
            }
        }

        [XmlAttributeAttribute()]
        [DataMemberAttribute()]
        public uint Index {
            get {
                return this._index;
            }
            set {
                if ((this._index.Equals(value) != true)) {
                    this._index = value;
                    this.OnPropertyChanged("Index");
                }
            }
        }

        [XmlAttributeAttribute()]
        [DataMemberAttribute()]
        public string ParameterName {
            get {
                return this._parameterName;
            }
            set {
                if (object.ReferenceEquals(this._parameterName, value)) {
                    return;
                }
                if ((this._parameterName == null)) {
                    this._parameterName = value;
                    this.OnPropertyChanged("ParameterName");
                } else if (!this._parameterName.Equals(value)) {
                    this._parameterName = value;
                    this.OnPropertyChanged("ParameterName");
                }
            }
        }

        [XmlAttributeAttribute()]
        [DataMemberAttribute()]
        public ScpFeederType Type {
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
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        public virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://tempuri.org/LantavoXml.xsd")]
    [DataContractAttribute(Name="LantavoFeederState", Namespace="http://tempuri.org/LantavoXml.xsd")]
    public class LantavoFeederState : object, INotifyPropertyChanged {
 
        public bool ValueEquals(LantavoFeederState other)
        {
            if (other == null) return false;
            if (ReferenceEquals(this, other)) return true;
            if (this.GetType() != other.GetType()) return false;
            if (!Errors.Equals(other.Errors)) return false;
            if (!Warnings.Equals(other.Warnings)) return false;
            if (!UpdateMode.Equals(other.UpdateMode)) return false;
            return true;
        }

        public void Merge(LantavoFeederState other, LantavoUpdateMode updateMode)
        {
            if (other == null) throw new ArgumentNullException(nameof(other));
            if (this._updateMode == updateMode)
            {
                Errors = other.Errors;
                Warnings = other.Warnings;
            }
        }

        public void ResetContent(LantavoUpdateMode updateMode)
        {
            if (this.UpdateMode == updateMode)
            {
                Errors = LantavoFeederErrorsNone;
                Warnings = LantavoFeederWarningsNone;
            }
        }

        public override string ToString()
        {
            return "Errors=" + Errors.ToString() + ", Warnings=" + Warnings.ToString();
        }

        private LantavoFeederErrors _errors;
        
        private LantavoFeederWarnings _warnings;
        
        private LantavoUpdateMode _updateMode;

        public const string ErrorsPropertyName = "Errors";
        public const LantavoFeederErrors LantavoFeederErrorsNone = (LantavoFeederErrors)0;
        public const LantavoFeederWarnings LantavoFeederWarningsNone = (LantavoFeederWarnings)0;

        public LantavoFeederState() {
            this._updateMode = LantavoUpdateMode.Bidi;
        }
        
        [DataMemberAttribute()]
        public LantavoFeederErrors Errors {
            get {
                return this._errors;
            }
            set {
                if ((this._errors.Equals(value) != true)) {
                    this._errors = value;
                    this.OnPropertyChanged("Errors");
                }
            }
        }
        
        [DataMemberAttribute()]
        public LantavoFeederWarnings Warnings {
            get {
                return this._warnings;
            }
            set {
                if ((this._warnings.Equals(value) != true)) {
                    this._warnings = value;
                    this.OnPropertyChanged("Warnings");
                }
            }
        }
        
        [XmlAttributeAttribute()]
        [DefaultValueAttribute(LantavoUpdateMode.Bidi)]
        [DataMemberAttribute()]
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
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        public virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }


    [GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://tempuri.org/LantavoXml.xsd")]
    [XmlIncludeAttribute(typeof(LantavoStacker))]
    [XmlIncludeAttribute(typeof(LantavoCutter))]
    [XmlIncludeAttribute(typeof(ScpFolder))]
    [DataContractAttribute(Name="LantavoFinishingDeviceBase", Namespace="http://tempuri.org/LantavoXml.xsd")]
    [KnownTypeAttribute(typeof(LantavoStacker))]
    [KnownTypeAttribute(typeof(LantavoCutter))]
    [KnownTypeAttribute(typeof(ScpFolder))]
    public abstract class LantavoFinishingDeviceBase : object, INotifyPropertyChanged {


        public virtual bool ValueEquals(LantavoFinishingDeviceBase other)
        {
            if (other == null) return false;
            if (ReferenceEquals(this, other)) return true;
            if (this.GetType() != other.GetType()) return false;
            if (!Index.Equals(other.Index)) return false;
            if (!ExitTray.Equals(other.ExitTray)) return false;
            if (!String.Equals(DisplayName, other.DisplayName)) return false;
            if (!Installed.ValueEquals(other.Installed)) return false;
            if (!ProductInfo.ValueEquals(other.ProductInfo)) return false;
            if (!Firmware.ValueEquals(other.Firmware)) return false;
            if (MaximumSize != null && !MaximumSize.ValueEquals(other.MaximumSize)) return false;
            if (MinimumSize != null && !MinimumSize.ValueEquals(other.MinimumSize)) return false;
            if (!State.ValueEquals(other.State)) return false;
            return true;
        }
        public virtual void Merge(LantavoFinishingDeviceBase other, LantavoUpdateMode updateMode)
        {
            if (other == null) throw new ArgumentNullException(nameof(other));
            Installed.Merge(other.Installed, updateMode);
            ProductInfo.Merge(other.ProductInfo, updateMode);
            if (MaximumSize != null ) MaximumSize.Merge(other.MaximumSize, updateMode);
            if (MinimumSize != null) MinimumSize.Merge(other.MinimumSize, updateMode);
            State.Merge(other.State,updateMode);
            Firmware.Merge(other.Firmware, updateMode);

        }

        public virtual void ResetContent(LantavoUpdateMode updateMode)
        {
            Installed?.ResetContent(updateMode);
            ProductInfo?.ResetContent(updateMode);
            MaximumSize?.ResetContent(updateMode);
            MinimumSize?.ResetContent(updateMode);
            State?.ResetContent(updateMode);
            Firmware?.ResetContent(updateMode);
        }
        private LantavoInstallInfoBidi _installed;
        
        private ScpHardwareProductInfo _productInfo;
        
        private LantavoFirmwareInfo _firmware;
        
        private LantavoSizeTupleBidi _maximumSize;
        
        private LantavoSizeTupleBidi _minimumSize;

        private int _exitTray;
        
        private ScpFinishingDeviceState _state;
        
        private string _displayName;

        private int _index;

        public LantavoFinishingDeviceBase() {
            this._state = new ScpFinishingDeviceState();
            this._minimumSize = new LantavoSizeTupleBidi();
            this._maximumSize = new LantavoSizeTupleBidi();
            this._firmware = new LantavoFirmwareInfo();
            this._productInfo = new ScpHardwareProductInfo();
            this._installed = new LantavoInstallInfoBidi();
        }
        
        [DataMemberAttribute()]
        public LantavoInstallInfoBidi Installed {
            get {
                return this._installed;
            }
            set {
                if (object.ReferenceEquals(this._installed, value)) {
                    return;
                }
                if ((this._installed == null)) {
                    this._installed = value;
                    this.OnPropertyChanged("Installed");
                } else if (!this._installed.Equals(value)) {
                    this._installed = value;
                    this.OnPropertyChanged("Installed");
                }
            }
        }
        
        [DataMemberAttribute()]
        public ScpHardwareProductInfo ProductInfo {
            get {
                return this._productInfo;
            }
            set {
                if (object.ReferenceEquals(this._productInfo, value)) {
                    return;
                }
                if ((this._productInfo == null)) {
                    this._productInfo = value;
                    this.OnPropertyChanged("ProductInfo");
                } else if (!this._productInfo.Equals(value)) {
                    this._productInfo = value;
                    this.OnPropertyChanged("ProductInfo");
                }
            }
        }
        
        [DataMemberAttribute()]
        public LantavoFirmwareInfo Firmware {
            get {
                return this._firmware;
            }
            set {
                if (object.ReferenceEquals(this._firmware, value)) {
                    return;
                }
                if ((this._firmware == null)) {
                    this._firmware = value;
                    this.OnPropertyChanged("Firmware");
                } else if (!this._firmware.Equals(value)) {
                    this._firmware = value;
                    this.OnPropertyChanged("Firmware");
                }
            }
        }
        
        [DataMemberAttribute()]
        public LantavoSizeTupleBidi MaximumSize {
            get {
                return this._maximumSize;
            }
            set {
                if (object.ReferenceEquals(this._maximumSize, value)) {
                    return;
                }
                if ((this._maximumSize == null)) {
                    this._maximumSize = value;
                    this.OnPropertyChanged("MaximumSize");
                } else if (!this._maximumSize.Equals(value)) {
                    this._maximumSize = value;
                    this.OnPropertyChanged("MaximumSize");
                }
            }
        }
        
        [DataMemberAttribute()]
        public LantavoSizeTupleBidi MinimumSize {
            get {
                return this._minimumSize;
            }
            set {
                if (object.ReferenceEquals(this._minimumSize, value)) {
                    return;
                }
                if ((this._minimumSize == null)) {
                    this._minimumSize = value;
                    this.OnPropertyChanged("MinimumSize");
                } else if (!this._minimumSize.Equals(value)) {
                    this._minimumSize = value;
                    this.OnPropertyChanged("MinimumSize");
                }
            }
        }
        
        [DataMemberAttribute()]
        public int ExitTray {
            get {
                return this._exitTray;
            }
            set {
                if ((this._exitTray.Equals(value) != true)) {
                    this._exitTray = value;
                    this.OnPropertyChanged("ExitTray");
                }
            }
        }

        [DataMemberAttribute()]
        public ScpFinishingDeviceState State {
            get {
                return this._state;
            }
            set {
                if (object.ReferenceEquals(this._state, value)) {
                    return;
                }
                if ((this._state == null)) {
                    this._state = value;
                    this.OnPropertyChanged("State");
                } else if (!this._state.Equals(value)) {
                    this._state = value;
                    this.OnPropertyChanged("State");
                }
            }
        }
        
        [XmlAttributeAttribute()]
        [DataMemberAttribute()]
        public string DisplayName {
            get {
                return this._displayName;
            }
            set {
                if (object.ReferenceEquals(this._displayName, value)) {
                    return;
                }
                if ((this._displayName == null)) {
                    this._displayName = value;
                    this.OnPropertyChanged("DisplayName");
                } else if (!this._displayName.Equals(value)) {
                    this._displayName = value;
                    this.OnPropertyChanged("DisplayName");
                }
            }
        }

        [XmlAttributeAttribute()]
        [DataMemberAttribute()]
        public int Index {
            get {
                return this._index;
            }
            set {
                if ((this._index.Equals(value) != true)) {
                    this._index = value;
                    this.OnPropertyChanged("Index");
                }
            }
        }
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        public virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }


    [GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://tempuri.org/LantavoXml.xsd")]
    [DataContractAttribute(Name="LantavoFinishingDevices", Namespace="http://tempuri.org/LantavoXml.xsd")]
    public class LantavoFinishingDevices : object, INotifyPropertyChanged {
        
        private ScpFolder _folder;
        
        private LantavoCutter _cutter;
        
        private LantavoStacker _stacker;
        
        [DataMemberAttribute()]
        public ScpFolder Folder {
            get {
                return this._folder;
            }
            set {
                if (object.ReferenceEquals(this._folder, value)) {
                    return;
                }
                if ((this._folder == null)) {
                    this._folder = value;
                    this.OnPropertyChanged("Folder");
                } else if (!this._folder.Equals(value)) {
                    this._folder = value;
                    this.OnPropertyChanged("Folder");
                }
            }
        }
        
        [DataMemberAttribute()]
        public LantavoCutter Cutter {
            get {
                return this._cutter;
            }
            set {
                if (object.ReferenceEquals(this._cutter, value)) {
                    return;
                }
                if ((this._cutter == null)) {
                    this._cutter = value;
                    this.OnPropertyChanged("Cutter");
                } else if (!this._cutter.Equals(value)) {
                    this._cutter = value;
                    this.OnPropertyChanged("Cutter");
                }
            }
        }
        
        [DataMemberAttribute()]
        public LantavoStacker Stacker {
            get {
                return this._stacker;
            }
            set {
                if (object.ReferenceEquals(this._stacker, value)) {
                    return;
                }
                if ((this._stacker == null)) {
                    this._stacker = value;
                    this.OnPropertyChanged("Stacker");
                } else if (!this._stacker.Equals(value)) {
                    this._stacker = value;
                    this.OnPropertyChanged("Stacker");
                }
            }
        }
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        public virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public IEnumerable<LantavoFinishingDeviceBase> Items
        {
            get
            {
                List<LantavoFinishingDeviceBase> retVal = new List<LantavoFinishingDeviceBase>();
                if (Stacker != null) retVal.Add(Stacker);
                if (Folder != null) retVal.Add(Folder);
                if (Cutter != null) retVal.Add(Cutter);
                return retVal;
            }
        }
    }
}
