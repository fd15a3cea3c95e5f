#pragma warning disable 1591

namespace De.Lantavo.Common.Model {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/ScpXml.xsd")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "ScpCartridgeColor", Namespace="http://tempuri.org/ScpXml.xsd")]
    public class ScpCartridgeColor : System.ComponentModel.INotifyPropertyChanged {
        
        private ScpColorantDisplayColor _displayColor;

        private ScpColorantTypes _type;
        
        private LantavoColorantColor _color;

        private LantavoUpdateMode _updateMode;

        public bool ValueEquals(ScpCartridgeColor other) {
            if (other == null) {
                return false;
            }

            if (ReferenceEquals(this, other)) {
                return true;
            }

            if (GetType() != other.GetType()) {
                return false;
            }

            if (Color != other.Color) {
                return false;
            }

            if (Type != other.Type) {
                return false;
            }

            if (DisplayColor.Red != other.DisplayColor.Red) {
                return false;
            }

            if (DisplayColor.Green != other.DisplayColor.Green) {
                return false;
            }

            if (DisplayColor.Blue != other.DisplayColor.Blue) {
                return false;
            }

            if (UpdateMode != other.UpdateMode) {
                return false;
            }

            return true;
        }

        public void Merge(ScpCartridgeColor other, LantavoUpdateMode updateMode) {
            if (other == null) {
                throw new System.ArgumentNullException("other");
            }

            if (UpdateMode == updateMode) {
                Type = other.Type;
                Color = other.Color;
                DisplayColor.Red = other.DisplayColor.Red;
                DisplayColor.Green = other.DisplayColor.Green;
                DisplayColor.Blue = other.DisplayColor.Blue;
            }
        }

        public ScpCartridgeColor() {
            _displayColor = new ScpColorantDisplayColor();
            _updateMode = LantavoUpdateMode.Bidi;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public ScpColorantDisplayColor DisplayColor {
            get {
                return _displayColor;
            }
            set {
                if (ReferenceEquals(_displayColor, value)) {
                    return;
                }

                if (_displayColor == null || !_displayColor.Equals(value)) {
                    _displayColor = value;
                    OnPropertyChanged(nameof(DisplayColor));
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public ScpColorantTypes Type {
            get {
                return _type;
            }
            set {
                if (!_type.Equals(value)) {
                    _type = value;
                    OnPropertyChanged(nameof(Type));
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public LantavoColorantColor Color {
            get {
                return _color;
            }
            set {
                if (!_color.Equals(value)) {
                    _color = value;
                    OnPropertyChanged(nameof(Color));
                }
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(LantavoUpdateMode.Bidi)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public LantavoUpdateMode UpdateMode {
            get {
                return _updateMode;
            }
            set {
                if (!_updateMode.Equals(value)) {
                    _updateMode = value;
                    OnPropertyChanged(nameof(UpdateMode));
                }
            }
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
    [System.Runtime.Serialization.DataContractAttribute(Name = "ScpCartridgeLevel", Namespace="http://tempuri.org/ScpXml.xsd")]
    public class ScpCartridgeLevel : System.ComponentModel.INotifyPropertyChanged {

        public const double InvalidLevelFraction = -1;

        public const string LevelFractionPropertyName = @"LevelFraction";

        private bool _levelCallbackRegistered;

        public const string LevelFractionValidPropertyName = @"LevelFractionValid";

        private double _capacity;
        
        private double _level;
        
        private ScpCartridgeUnit _unit;

        private LantavoUpdateMode _updateMode;
        
        private void RegisterLevelCallback() {
            _levelCallbackRegistered = true;
            this.PropertyChanged += This_PropertyChanged;
        }

        private void This_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e) {
            try {
                switch (e.PropertyName) {
                    case LevelFractionPropertyName:
                    case LevelFractionValidPropertyName:
                        break;
                    default:
                        OnPropertyChanged(LevelFractionPropertyName);
                        OnPropertyChanged(LevelFractionValidPropertyName);
                        break;
                }
            } catch (System.Exception exception) {
                LantavoTracer.TraceException(exception);
            }
        }

        public double LevelFraction {
            get {
                if (!_levelCallbackRegistered) {
                    RegisterLevelCallback();
                }

                var percentage = -100.0;

                switch (Unit) {
                    case ScpCartridgeUnit.Milliliters:
                    case ScpCartridgeUnit.Milligrams:
                        if (Capacity > 0) {
                            percentage = Level/Capacity*100.0;
                        } else {
                            percentage = -100.0;
                        }
                        break;
                    case ScpCartridgeUnit.Percentage:
                        percentage = Level;
                        break;
                }

                percentage = System.Math.Round(percentage);

                if (percentage < 0 || percentage > 100) {
                    return InvalidLevelFraction;
                }

                return percentage/100.0; //validated range see above
            }
        }

        public bool LevelFractionValid {
            get {
                return LevelFraction != InvalidLevelFraction;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Capacity {
            get {
                return _capacity;
            }
            set {
                if (!_capacity.Equals(value)) {
                    _capacity = value;
                    OnPropertyChanged(nameof(Capacity));
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Level {
            get {
                return _level;
            }
            set {
                if (!_level.Equals(value)) {
                    _level = value;
                    OnPropertyChanged(nameof(Level));
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ScpCartridgeUnit Unit {
            get {
                return _unit;
            }
            set {
                if (!_unit.Equals(value)) {
                    _unit = value;
                    OnPropertyChanged(nameof(Unit));
                }
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(LantavoUpdateMode.Bidi)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public LantavoUpdateMode UpdateMode {
            get {
                return _updateMode;
            }
            set {
                if (!_updateMode.Equals(value)) {
                    _updateMode = value;
                    OnPropertyChanged(nameof(UpdateMode));
                }
            }
        }

        public bool ValueEquals(ScpCartridgeLevel other) {
            if (other == null) {
                return false;
            }

            if (ReferenceEquals(this, other)) {
                return true;
            }

            if (GetType() != other.GetType()) {
                return false;
            }

            if (!LantavoNewToolsPortable.AlmostEquals(Capacity, other.Capacity, 0.001)) {
                return false;
            }

            if (!LantavoNewToolsPortable.AlmostEquals(Level, other.Level, 0.001)) {
                return false;
            }

            if (Unit != other.Unit) {
                return false;
            }

            if (UpdateMode != other.UpdateMode) {
                return false;
            }

            return true;
        }

        public void Merge(ScpCartridgeLevel other, LantavoUpdateMode updateMode) {
            if (other == null) {
                throw new System.ArgumentNullException("other");
            }

            if (UpdateMode == updateMode) {
                Unit = other.Unit;
                Capacity = other.Capacity;
                Level = other.Level;
            }
        }

        public void ResetContent(LantavoUpdateMode updateMode) {
            if (UpdateMode == updateMode) {
                Unit = ScpCartridgeUnit.Unknown;
            }
        }

        public ScpCartridgeLevel() {
            _updateMode = LantavoUpdateMode.Bidi;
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
    [System.Runtime.Serialization.DataContractAttribute(Name = "ScpCartridgeState", Namespace="http://tempuri.org/ScpXml.xsd")]
    public class ScpCartridgeState : System.ComponentModel.INotifyPropertyChanged {

        public const string ErrorsPropertyName = @"Errors";

        public const string WarningsPropertyName = @"Warnings";

        public const ScpCartridgeErrors ScpCartridgeErrorsNone = (ScpCartridgeErrors)0;

        public const ScpCartridgeWarnings ScpCartridgeWarningsNone = (ScpCartridgeWarnings)0;

        private ScpCartridgeErrors _errors;
        
        private ScpCartridgeWarnings _warnings;

        private LantavoUpdateMode _updateMode;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ScpCartridgeErrors Errors {
            get {
                return _errors;
            }
            set {
                if (!_errors.Equals(value)) {
                    _errors = value;
                    OnPropertyChanged(ErrorsPropertyName);
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ScpCartridgeWarnings Warnings {
            get {
                return _warnings;
            }
            set {
                if (!_warnings.Equals(value)) {
                    _warnings = value;
                    OnPropertyChanged(WarningsPropertyName);
                }
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(LantavoUpdateMode.Bidi)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public LantavoUpdateMode UpdateMode {
            get {
                return _updateMode;
            }
            set {
                if (!_updateMode.Equals(value)) {
                    _updateMode = value;
                    OnPropertyChanged(nameof(UpdateMode));
                }
            }
        }

        public bool ValueEquals(ScpCartridgeState other) {
            if (other == null) {
                return false;
            }

            if (ReferenceEquals(this, other)) {
                return true;
            }

            if (GetType() != other.GetType()) {
                return false;
            }

            if (Errors != other.Errors) {
                return false;
            }

            if (Warnings != other.Warnings) {
                return false;
            }

            if (UpdateMode != other.UpdateMode) {
                return false;
            }

            return true;
        }

        public void Merge(ScpCartridgeState other, LantavoUpdateMode updateMode) {
            if (other == null) {
                throw new System.ArgumentNullException("other");
            }

            if (UpdateMode == updateMode) {
                Errors = other.Errors;
                Warnings = other.Warnings;
            }
        }

        public void ResetContent(LantavoUpdateMode updateMode) {
            if (UpdateMode == updateMode) {
                Errors = ScpCartridgeErrorsNone;
                Warnings = ScpCartridgeWarningsNone;
            }
        }

        public ScpCartridgeState() {
            _updateMode = LantavoUpdateMode.Bidi;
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
    [System.Runtime.Serialization.DataContractAttribute(Name = "ScpColorantCartridge", Namespace="http://tempuri.org/ScpXml.xsd")]
    public class ScpColorantCartridge : ScpCartridgeBase {
        
        private ScpCartridgeColor _color;

        public bool ValueEquals(ScpColorantCartridge other) {
            if (other == null) {
                return false;
            }

            if (ReferenceEquals(this, other)) {
                return true;
            }

            if (GetType() != other.GetType()) {
                return false;
            }

            if (!base.ValueEquals(other)) {
                return false;
            }

            if (!Color.ValueEquals(other.Color)) {
                return false;
            }

            return true;
        }

        public new void Merge(ScpColorantCartridge other, LantavoUpdateMode updateMode) {
            if (other == null) {
                throw new System.ArgumentNullException("other");
            }

            base.Merge(other, updateMode);
            Color.Merge(other.Color, updateMode);
        }

        public ScpColorantCartridge() {
            _color = new ScpCartridgeColor();
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ScpCartridgeColor Color {
            get {
                return _color;
            }
            set {
                if (ReferenceEquals(_color, value)) {
                    return;
                }

                if (_color == null || !_color.Equals(value)) {
                    _color = value;
                    OnPropertyChanged(nameof(Color));
                }
            }
        }
    }
}

#pragma warning restore 1591
