using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;

namespace De.Lantavo.Common.Model
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/LantavoXml.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/LantavoXml.xsd", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name="LantavoMediaInfoVersion", Namespace="http://tempuri.org/LantavoXml.xsd")]
    public class LantavoMediaInfoVersion : System.ComponentModel.INotifyPropertyChanged {
        private LantavoMediaType _mediaType;
        private string _mediaGlobalGffSetup;
        private byte[] _editorData;
        private System.Collections.ObjectModel.ObservableCollection<LantavoMediaColorantCompatibility> _mediaColorantCompatibilities;
        private int? _gffMediaId;
        private int _id;
        private string _displayName;
        private string _localizationKey;
        private bool _profileable;
        private bool _autoCut;
        private bool _borderlessPrint;
        /// <summary>
        /// Copy-Konstruktor.
        /// </summary>
        /// <param name="mediaInfoVersion">zu kopierende LantavoMediaInfoVersion.</param>
        public LantavoMediaInfoVersion(LantavoMediaInfoVersion mediaInfoVersion) {
            if (mediaInfoVersion == null) {
                throw new ArgumentNullException(nameof(mediaInfoVersion));
            }
            AutoCut = mediaInfoVersion.AutoCut;
            BorderlessPrint = mediaInfoVersion.BorderlessPrint;
            DisplayName = mediaInfoVersion.DisplayName;
            EditorData = mediaInfoVersion.EditorData;
            GffMediaId = mediaInfoVersion.GffMediaId;
            GffMediaIdSpecified = mediaInfoVersion.GffMediaIdSpecified;
            Id = mediaInfoVersion.Id;
            LocalizationKey = mediaInfoVersion.LocalizationKey;
            MediaColorantCompatibilities = new System.Collections.ObjectModel.ObservableCollection<LantavoMediaColorantCompatibility>();
            foreach (LantavoMediaColorantCompatibility mcc in mediaInfoVersion.MediaColorantCompatibilities) {
                MediaColorantCompatibilities.Add(new LantavoMediaColorantCompatibility(mcc));
            }
            MediaGlobalGffSetup = mediaInfoVersion.MediaGlobalGffSetup;
            MediaType = mediaInfoVersion.MediaType;
            Profileable = mediaInfoVersion.Profileable;
        }



        public void Merge(LantavoMediaInfoVersion mediaInfoVersion) {
            if (mediaInfoVersion == null) {
                throw new ArgumentNullException(nameof(mediaInfoVersion));
            }
            if (mediaInfoVersion.MediaColorantCompatibilities.Count != MediaColorantCompatibilities.Count) {
                throw new InvalidOperationException(LantavoNewToolsPortable.ExceptionFormat("Count of MediaColorantCompatibilities is inconsistent ({0}, Expected={1})", new object[] {mediaInfoVersion.MediaColorantCompatibilities.Count, MediaColorantCompatibilities.Count}));
            }
            AutoCut = mediaInfoVersion.AutoCut;
            BorderlessPrint = mediaInfoVersion.BorderlessPrint;
            DisplayName = mediaInfoVersion.DisplayName;
            EditorData = mediaInfoVersion.EditorData;
            GffMediaId = mediaInfoVersion.GffMediaId;
            GffMediaIdSpecified = mediaInfoVersion.GffMediaIdSpecified;
            Id = mediaInfoVersion.Id;
            LocalizationKey = mediaInfoVersion.LocalizationKey;
            for (int i = 0; i < mediaInfoVersion.MediaColorantCompatibilities.Count; i++) {
                LantavoMediaColorantCompatibility mcc = mediaInfoVersion.MediaColorantCompatibilities[i];
                MediaColorantCompatibilities[i].Merge(mcc);
            }
            MediaGlobalGffSetup = mediaInfoVersion.MediaGlobalGffSetup;
            MediaType = mediaInfoVersion.MediaType;
            Profileable = mediaInfoVersion.Profileable;
        }

        /// <summary>
        /// Erstellt eine Kopie dieser Instanz, wobei <see cref="MediaColorantCompatibilities"/> auf <c>null</c> gesetzt wird.
        /// </summary>
        /// <returns>die Kopie dieser Instanz.</returns>
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope", Justification = "Microsoft never disposes..."), SuppressMessage("Microsoft.Design", "CA1065:DoNotRaiseExceptionsInUnexpectedLocations", Justification = "Microsoft enough said...")]
        public virtual LantavoMediaInfoVersion CloneWithoutColorantCompatibilities() {
            LantavoMediaInfoVersion result = new LantavoMediaInfoVersion();
            foreach (PropertyInfo prop in result.GetType().GetRuntimeProperties()) {
                // ReSharper disable once PossibleNullReferenceException
                result.GetType().GetRuntimeProperties().Where(pi => pi.Name == prop.Name).First().SetValue(result, prop.GetValue(this, null), null);
            }
            result.MediaColorantCompatibilities = null;
            return result;
        }

        /// <summary>
        /// Gets a <see cref="string"/> which represents this instance.
        /// </summary>
        /// <returns>the string representiation of this instance.</returns>
        public override string ToString() {
            string result = null;
            if (!string.IsNullOrWhiteSpace(DisplayName)) {
                result = DisplayName;
            }
            if (result != null) {
                result += ", " + Id.ToString(CultureInfo.InvariantCulture);
            } else {
                result = Id.ToString(CultureInfo.InvariantCulture);
            }
            if (MediaType != null) {
                string mediaTypePart = "MediaType=(" + MediaType + ")";
                if (result != null) {
                    result += ", " + mediaTypePart;
                } else {
                    result = mediaTypePart;
                }
            }
            if (MediaColorantCompatibilities != null) {
                string mccPart = "MediaColorantCompatibilities.Count=" + MediaColorantCompatibilities.Count.ToString(CultureInfo.InvariantCulture);
                if (result != null) {
                    result += ", " + mccPart;
                } else {
                    result = mccPart;
                }
            }
            if (result == null) {
                return base.ToString();
            } else {
                return result;
            }
        }
        /// <remarks/>
        public LantavoMediaInfoVersion() {
            this._mediaColorantCompatibilities = new System.Collections.ObjectModel.ObservableCollection<LantavoMediaColorantCompatibility>();
            this._mediaType = new LantavoMediaType();
            this._profileable = true;
            this._autoCut = true;
            this._borderlessPrint = true;
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public LantavoMediaType MediaType {
            get {
                return this._mediaType;
            }
            set {
                if (ReferenceEquals(this._mediaType, value)) {
                    return;
                }
                if ((this._mediaType == null || !this._mediaType.Equals(value))) {
                    this._mediaType = value;
                    this.OnPropertyChanged(nameof(this.MediaType));
                }
            }
        }
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MediaGlobalGffSetup {
            get {
                return this._mediaGlobalGffSetup;
            }
            set {
                if (string.Equals(this._mediaGlobalGffSetup, value)) {
                    return;
                }
                if ((this._mediaGlobalGffSetup == null || !this._mediaGlobalGffSetup.Equals(value))) {
                    this._mediaGlobalGffSetup = value;
                    this.OnPropertyChanged(nameof(this.MediaGlobalGffSetup));
                }
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] EditorData {
            get {
                return this._editorData;
            }
            set {
                if (ReferenceEquals(this._editorData, value)) {
                    return;
                }
                if ((this._editorData == null || !this._editorData.Equals(value))) {
                    this._editorData = value;
                    this.OnPropertyChanged(nameof(this.EditorData));
                }
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("MediaColorantCompatibilities")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<LantavoMediaColorantCompatibility> MediaColorantCompatibilities {
            get {
                return this._mediaColorantCompatibilities;
            }
            set {
                if (ReferenceEquals(this._mediaColorantCompatibilities, value)) {
                    return;
                }
                if ((this._mediaColorantCompatibilities == null || !this._mediaColorantCompatibilities.Equals(value))) {
                    this._mediaColorantCompatibilities = value;
                    this.OnPropertyChanged(nameof(this.MediaColorantCompatibilities));
                }
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int GffMediaId {
            get {
                if (this._gffMediaId.HasValue) {
                    return this._gffMediaId.Value;
                }
                return 0;
            }
            set {
                if (!this._gffMediaId.Equals(value)) {
                    this._gffMediaId = value;
                    this.OnPropertyChanged(nameof(this.GffMediaId));
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GffMediaIdSpecified {
            get {
                return this._gffMediaId.HasValue;
            }
            set {
                if (!value) {
                    this._gffMediaId = null;
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Id {
            get {
                return this._id;
            }
            set {
                if (!this._id.Equals(value)) {
                    this._id = value;
                    this.OnPropertyChanged(nameof(this.Id));
                }
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DisplayName {
            get {
                return this._displayName;
            }
            set {
                if (string.Equals(this._displayName, value)) {
                    return;
                }
                if ((this._displayName == null || !this._displayName.Equals(value))) {
                    this._displayName = value;
                    this.OnPropertyChanged(nameof(this.DisplayName));
                }
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LocalizationKey {
            get {
                return this._localizationKey;
            }
            set {
                if (string.Equals(this._localizationKey, value)) {
                    return;
                }
                if ((this._localizationKey == null || !this._localizationKey.Equals(value))) {
                    this._localizationKey = value;
                    this.OnPropertyChanged(nameof(this.LocalizationKey));
                }
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Profileable {
            get {
                return this._profileable;
            }
            set {
                if (!this._profileable.Equals(value)) {
                    this._profileable = value;
                    this.OnPropertyChanged(nameof(this.Profileable));
                }
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AutoCut {
            get {
                return this._autoCut;
            }
            set {
                if (!this._autoCut.Equals(value)) {
                    this._autoCut = value;
                    this.OnPropertyChanged(nameof(this.AutoCut));
                }
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool BorderlessPrint {
            get {
                return this._borderlessPrint;
            }
            set {
                if (!this._borderlessPrint.Equals(value)) {
                    this._borderlessPrint = value;
                    this.OnPropertyChanged(nameof(this.BorderlessPrint));
                }
            }
        }
        /// <remarks/>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <remarks/>
        public virtual void OnPropertyChanged(string propertyName) {
            PropertyChangedEventHandler changedEvent = this.PropertyChanged;
            if (changedEvent != null) {
                changedEvent.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LantavoMediaSizeBidi))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/LantavoXml.xsd")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LantavoMediaSize", Namespace="http://tempuri.org/LantavoXml.xsd")]
    public class LantavoMediaSize : ScpSizeTuple {
        public const string IdPropertyName = "Id";
        public const int UndefinedMediaSizeId = -1;
        public const int NonUnitaryMediaSizeId = -2;
        public const int CustomMediaSizeId = -3;
        private LantavoMediaCutType _cutType;
        private string _displayName;
        private string _printerSpecificId;
        private bool _isFavorite;
        private System.Collections.ObjectModel.ObservableCollection<uint> _excludedFeeders;
        private int _id;
        private LantavoMediaSizeGroup _group;
        private string _nameInGroup;
        /// <summary>
        /// Gets a <see cref="string"/> which represents this instance.
        /// </summary>
        /// <returns>the string representiation of this instance.</returns>
        public override string ToString() {
            return DisplayName + " ID=" + Id;
        }

        /// <summary>
        /// Übernimmt die Daten einer anderen <see cref="LantavoMediaSize"/>-Instanz.
        /// </summary>
        /// <param name="other">die zu kopierende Quell-Instanz.</param>
        public void Merge(LantavoMediaSize other) {
            if (other == null) {
                throw new ArgumentNullException(nameof(other));
            }
            DisplayName = other.DisplayName;
            Id = other.Id;
            X = other.X;
            Y = other.Y;
            PrinterSpecificId = other.PrinterSpecificId;
            ExcludedFeeders.Clear();
            foreach (uint feeder in other.ExcludedFeeders) {
                ExcludedFeeders.Add(feeder);
            }
            CutType = other.CutType;
            Group = other.Group;
            NameInGroup = other.NameInGroup;
            IsFavorite = other.IsFavorite;
        }

        public LantavoOrientation Orientation {
            get {
                if (CutType == LantavoMediaCutType.CutPaper) {
                    if (X > Y) {
                        return LantavoOrientation.Landscape;
                    } else if (X < Y) {
                        return LantavoOrientation.Portrait;
                    }
                }
                return LantavoOrientation.Undefined;
            }
        }

        /// <summary>
        /// Überprüft, ob zwei <see cref="LantavoMediaSize"/> inhaltlich identisch sind.
        /// </summary>
        /// <param name="other">second instance to compare.</param>
        /// <returns><c><i>true</i></c> if value of every properties are equal; otherwise <c><i>false</i></c>.</returns>
        public bool ValueEquals(LantavoMediaSize other) {
            if (other == null) {
                return false;
            }
            if (ReferenceEquals(this, other)) {
                return true;
            }
            if (GetType() != other.GetType()) {
                return false;
            }
            if (Id != other.Id) {
                return false;
            }
            if (!string.Equals(DisplayName, other.DisplayName, StringComparison.Ordinal)) {
                return false;
            }
            if (X != other.X) {
                return false;
            }
            if (Y != other.Y) {
                return false;
            }
            if (PrinterSpecificId != other.PrinterSpecificId) {
                return false;
            }
            if (!ExcludedFeeders.SequenceEqual(other.ExcludedFeeders)) {
                return false;
            }
            if (CutType != other.CutType) {
                return false;
            }
            if (Group != other.Group) {
                return false;
            }
            if (NameInGroup != other.NameInGroup) {
                return false;
            }
            if (IsFavorite != other.IsFavorite) {
                return false;
            }
            return true;
        }

        [System.Runtime.Serialization.OnDeserializing]
        private void InitializeOnDeserialization(System.Runtime.Serialization.StreamingContext context) {
            IsFavorite = true;
        }

        public static double? CalculateScalingFactor(LantavoMediaSize source, LantavoMediaSize target) {
            if (source != null && target != null && source.X > 0 && target.X > 0) {
                return target.X / source.X;
            }
            return null;
        }
        /// <remarks/>
        public LantavoMediaSize() {
            this._excludedFeeders = new System.Collections.ObjectModel.ObservableCollection<uint>();
            this._isFavorite = true;
            this._group = LantavoMediaSizeGroup.Unknown;
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public LantavoMediaCutType CutType {
            get {
                return this._cutType;
            }
            set {
                if (!this._cutType.Equals(value)) {
                    this._cutType = value;
                    this.OnPropertyChanged(nameof(this.CutType));
                }
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DisplayName {
            get {
                return this._displayName;
            }
            set {
                if (string.Equals(this._displayName, value)) {
                    return;
                }
                if ((this._displayName == null || !this._displayName.Equals(value))) {
                    this._displayName = value;
                    this.OnPropertyChanged(nameof(this.DisplayName));
                }
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PrinterSpecificId {
            get {
                return this._printerSpecificId;
            }
            set {
                if (string.Equals(this._printerSpecificId, value)) {
                    return;
                }
                if ((this._printerSpecificId == null || !this._printerSpecificId.Equals(value))) {
                    this._printerSpecificId = value;
                    this.OnPropertyChanged(nameof(this.PrinterSpecificId));
                }
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsFavorite {
            get {
                return this._isFavorite;
            }
            set {
                if (!this._isFavorite.Equals(value)) {
                    this._isFavorite = value;
                    this.OnPropertyChanged(nameof(this.IsFavorite));
                }
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<uint> ExcludedFeeders {
            get {
                return this._excludedFeeders;
            }
            set {
                if (ReferenceEquals(this._excludedFeeders, value)) {
                    return;
                }
                if ((this._excludedFeeders == null || !this._excludedFeeders.Equals(value))) {
                    this._excludedFeeders = value;
                    this.OnPropertyChanged(nameof(this.ExcludedFeeders));
                }
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Id {
            get {
                return this._id;
            }
            set {
                if (!this._id.Equals(value)) {
                    this._id = value;
                    this.OnPropertyChanged(IdPropertyName);
                }
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(LantavoMediaSizeGroup.Unknown)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public LantavoMediaSizeGroup Group {
            get {
                return this._group;
            }
            set {
                if (!this._group.Equals(value)) {
                    this._group = value;
                    this.OnPropertyChanged(nameof(this.Group));
                }
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NameInGroup {
            get {
                return this._nameInGroup;
            }
            set {
                if (string.Equals(this._nameInGroup, value)) {
                    return;
                }
                if ((this._nameInGroup == null || !this._nameInGroup.Equals(value))) {
                    this._nameInGroup = value;
                    this.OnPropertyChanged(nameof(this.NameInGroup));
                }
            }
        }
    }
}
