using System;
using System.ComponentModel;

namespace De.Lantavo.Common.Model
{
    [Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/LantavoXml.xsd")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "LantavoPrintModeMetaInformationEntry", Namespace = "http://tempuri.org/LantavoXml.xsd")]
    public class LantavoPrintModeMetaInformationEntry : object, System.ComponentModel.INotifyPropertyChanged
    {
        
        private LantavoDitherParameterMetaInfo _keepBlack;
        
        private LantavoDitherParameterMetaInfo _compensateGrey;
        
        private LantavoDitherParameterMetaInfo _findDarkestBlack;
        
        private LantavoDitherParameterMetaInfoFloat _cmykLimit;
        
        private LantavoDitherParameterMetaInfoColor _cmykColorEnlarge;
        
        private LantavoDitherParameterMetaInfoColor _cymkGrayLimit;
        
        private LantavoDitherParameterMetaInfo _tertiaryExtendedActive;
        
        private LantavoDitherParameterMetaInfoColor _cymkBlackEnlarge;
        
        private LantavoDitherParameterMetaInfoColor _shiftStart;
        
        private LantavoDitherParameterMetaInfoColor _shiftStartBlackOnly;
        
        private LantavoDitherParameterMetaInfoColor _width;
        
        private LantavoDitherParameterMetaInfoFloat _maxWeight;
        
        private LantavoDitherParameterMetaInfoFloat _start;
        
        private LantavoDitherParameterMetaInfoFloat _stop;
        
        private LantavoDitherParameterMetaInfoColor _weightingFunctionExponent;
        
        private LantavoDitherParameterMetaInfoColor _cymkGrayLimitBlackOnly;
        
        private LantavoDitherParameterMetaInfo _calculateMaximumBlack;
        
        private LantavoDitherParameterMetaInfo _useNewSeparationMode;
        
        private LantavoDitherParameterMetaInfoFloat _gamma;
        
        private LantavoDitherParameterMetaInfo _gammaFunction;
        
        private LantavoDitherParameterMetaInfoFloat _inkMax;
        
        private LantavoDitherParameterMetaInfoColor _rainbowAngle;
        
        private LantavoDitherParameterMetaInfoInt _lpi;
        
        private LantavoDitherParameterMetaInfo _clusterOnRaster;
        
        private LantavoDitherParameterMetaInfoInt _numberOfMicroClusters;
        
        private LantavoDitherParameterMetaInfo _cmykLinearizationInRainbow;
        
        private LantavoDitherParameterMetaInfoColor _overlap;

        private LantavoDitherParameterMetaInfo _overlapMethod;

        private LantavoDitherParameterMetaInfo _useOnlyBlackAtLineBorder;

        private LantavoDitherParameterMetaInfoInt _imageEnhancement;
        
        private LantavoPrintModeDefault _defaultValues;
        
        private LantavoDitheringPattern _ditherPattern;
        
        public LantavoPrintModeMetaInformationEntry()
        {
            this._defaultValues = new LantavoPrintModeDefault();
            this._imageEnhancement = new LantavoDitherParameterMetaInfoInt();
            this._useOnlyBlackAtLineBorder = new LantavoDitherParameterMetaInfo();
            this._overlapMethod = new LantavoDitherParameterMetaInfo();
            this._overlap = new LantavoDitherParameterMetaInfoColor();
            this._cmykLinearizationInRainbow = new LantavoDitherParameterMetaInfo();
            this._numberOfMicroClusters = new LantavoDitherParameterMetaInfoInt();
            this._clusterOnRaster = new LantavoDitherParameterMetaInfo();
            this._lpi = new LantavoDitherParameterMetaInfoInt();
            this._rainbowAngle = new LantavoDitherParameterMetaInfoColor();
            this._inkMax = new LantavoDitherParameterMetaInfoFloat();
            this._gammaFunction = new LantavoDitherParameterMetaInfo();
            this._gamma = new LantavoDitherParameterMetaInfoFloat();
            this._useNewSeparationMode = new LantavoDitherParameterMetaInfo();
            this._calculateMaximumBlack = new LantavoDitherParameterMetaInfo();
            this._cymkGrayLimitBlackOnly = new LantavoDitherParameterMetaInfoColor();
            this._weightingFunctionExponent = new LantavoDitherParameterMetaInfoColor();
            this._stop = new LantavoDitherParameterMetaInfoFloat();
            this._start = new LantavoDitherParameterMetaInfoFloat();
            this._maxWeight = new LantavoDitherParameterMetaInfoFloat();
            this._width = new LantavoDitherParameterMetaInfoColor();
            this._shiftStartBlackOnly = new LantavoDitherParameterMetaInfoColor();
            this._shiftStart = new LantavoDitherParameterMetaInfoColor();
            this._cymkBlackEnlarge = new LantavoDitherParameterMetaInfoColor();
            this._tertiaryExtendedActive = new LantavoDitherParameterMetaInfo();
            this._cymkGrayLimit = new LantavoDitherParameterMetaInfoColor();
            this._cmykColorEnlarge = new LantavoDitherParameterMetaInfoColor();
            this._cmykLimit = new LantavoDitherParameterMetaInfoFloat();
            this._findDarkestBlack = new LantavoDitherParameterMetaInfo();
            this._compensateGrey = new LantavoDitherParameterMetaInfo();
            this._keepBlack = new LantavoDitherParameterMetaInfo();
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public LantavoDitherParameterMetaInfo KeepBlack
        {
            get
            {
                return this._keepBlack;
            }
            set
            {
                if ((_keepBlack == value))
                {
                    return;
                }
                if (((this._keepBlack == null) 
                            || (this._keepBlack.Equals(value) != true)))
                {
                    this._keepBlack = value;
                    this.OnPropertyChanged("KeepBlack");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public LantavoDitherParameterMetaInfo CompensateGrey
        {
            get
            {
                return this._compensateGrey;
            }
            set
            {
                if ((_compensateGrey == value))
                {
                    return;
                }
                if (((this._compensateGrey == null) 
                            || (this._compensateGrey.Equals(value) != true)))
                {
                    this._compensateGrey = value;
                    this.OnPropertyChanged("CompensateGrey");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public LantavoDitherParameterMetaInfo FindDarkestBlack
        {
            get
            {
                return this._findDarkestBlack;
            }
            set
            {
                if ((_findDarkestBlack == value))
                {
                    return;
                }
                if (((this._findDarkestBlack == null) 
                            || (this._findDarkestBlack.Equals(value) != true)))
                {
                    this._findDarkestBlack = value;
                    this.OnPropertyChanged("FindDarkestBlack");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public LantavoDitherParameterMetaInfoFloat CmykLimit
        {
            get
            {
                return this._cmykLimit;
            }
            set
            {
                if ((_cmykLimit == value))
                {
                    return;
                }
                if (((this._cmykLimit == null) 
                            || (this._cmykLimit.Equals(value) != true)))
                {
                    this._cmykLimit = value;
                    this.OnPropertyChanged("CmykLimit");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public LantavoDitherParameterMetaInfoColor CmykColorEnlarge
        {
            get
            {
                return this._cmykColorEnlarge;
            }
            set
            {
                if ((_cmykColorEnlarge == value))
                {
                    return;
                }
                if (((this._cmykColorEnlarge == null) 
                            || (this._cmykColorEnlarge.Equals(value) != true)))
                {
                    this._cmykColorEnlarge = value;
                    this.OnPropertyChanged("CmykColorEnlarge");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public LantavoDitherParameterMetaInfoColor CymkGrayLimit
        {
            get
            {
                return this._cymkGrayLimit;
            }
            set
            {
                if ((_cymkGrayLimit == value))
                {
                    return;
                }
                if (((this._cymkGrayLimit == null) 
                            || (this._cymkGrayLimit.Equals(value) != true)))
                {
                    this._cymkGrayLimit = value;
                    this.OnPropertyChanged("CymkGrayLimit");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public LantavoDitherParameterMetaInfo TertiaryExtendedActive
        {
            get
            {
                return this._tertiaryExtendedActive;
            }
            set
            {
                if ((_tertiaryExtendedActive == value))
                {
                    return;
                }
                if (((this._tertiaryExtendedActive == null) 
                            || (this._tertiaryExtendedActive.Equals(value) != true)))
                {
                    this._tertiaryExtendedActive = value;
                    this.OnPropertyChanged("TertiaryExtendedActive");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public LantavoDitherParameterMetaInfoColor CymkBlackEnlarge
        {
            get
            {
                return this._cymkBlackEnlarge;
            }
            set
            {
                if ((_cymkBlackEnlarge == value))
                {
                    return;
                }
                if (((this._cymkBlackEnlarge == null) 
                            || (this._cymkBlackEnlarge.Equals(value) != true)))
                {
                    this._cymkBlackEnlarge = value;
                    this.OnPropertyChanged("CymkBlackEnlarge");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public LantavoDitherParameterMetaInfoColor ShiftStart
        {
            get
            {
                return this._shiftStart;
            }
            set
            {
                if ((_shiftStart == value))
                {
                    return;
                }
                if (((this._shiftStart == null) 
                            || (this._shiftStart.Equals(value) != true)))
                {
                    this._shiftStart = value;
                    this.OnPropertyChanged("ShiftStart");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public LantavoDitherParameterMetaInfoColor ShiftStartBlackOnly
        {
            get
            {
                return this._shiftStartBlackOnly;
            }
            set
            {
                if ((_shiftStartBlackOnly == value))
                {
                    return;
                }
                if (((this._shiftStartBlackOnly == null) 
                            || (this._shiftStartBlackOnly.Equals(value) != true)))
                {
                    this._shiftStartBlackOnly = value;
                    this.OnPropertyChanged("ShiftStartBlackOnly");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public LantavoDitherParameterMetaInfoColor Width
        {
            get
            {
                return this._width;
            }
            set
            {
                if ((_width == value))
                {
                    return;
                }
                if (((this._width == null) 
                            || (this._width.Equals(value) != true)))
                {
                    this._width = value;
                    this.OnPropertyChanged("Width");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public LantavoDitherParameterMetaInfoFloat MaxWeight
        {
            get
            {
                return this._maxWeight;
            }
            set
            {
                if ((_maxWeight == value))
                {
                    return;
                }
                if (((this._maxWeight == null) 
                            || (this._maxWeight.Equals(value) != true)))
                {
                    this._maxWeight = value;
                    this.OnPropertyChanged("MaxWeight");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public LantavoDitherParameterMetaInfoFloat Start
        {
            get
            {
                return this._start;
            }
            set
            {
                if ((_start == value))
                {
                    return;
                }
                if (((this._start == null) 
                            || (this._start.Equals(value) != true)))
                {
                    this._start = value;
                    this.OnPropertyChanged("Start");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public LantavoDitherParameterMetaInfoFloat Stop
        {
            get
            {
                return this._stop;
            }
            set
            {
                if ((_stop == value))
                {
                    return;
                }
                if (((this._stop == null) 
                            || (this._stop.Equals(value) != true)))
                {
                    this._stop = value;
                    this.OnPropertyChanged("Stop");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public LantavoDitherParameterMetaInfoColor WeightingFunctionExponent
        {
            get
            {
                return this._weightingFunctionExponent;
            }
            set
            {
                if ((_weightingFunctionExponent == value))
                {
                    return;
                }
                if (((this._weightingFunctionExponent == null) 
                            || (this._weightingFunctionExponent.Equals(value) != true)))
                {
                    this._weightingFunctionExponent = value;
                    this.OnPropertyChanged("WeightingFunctionExponent");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public LantavoDitherParameterMetaInfoColor CymkGrayLimitBlackOnly
        {
            get
            {
                return this._cymkGrayLimitBlackOnly;
            }
            set
            {
                if ((_cymkGrayLimitBlackOnly == value))
                {
                    return;
                }
                if (((this._cymkGrayLimitBlackOnly == null) 
                            || (this._cymkGrayLimitBlackOnly.Equals(value) != true)))
                {
                    this._cymkGrayLimitBlackOnly = value;
                    this.OnPropertyChanged("CymkGrayLimitBlackOnly");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public LantavoDitherParameterMetaInfo CalculateMaximumBlack
        {
            get
            {
                return this._calculateMaximumBlack;
            }
            set
            {
                if ((_calculateMaximumBlack == value))
                {
                    return;
                }
                if (((this._calculateMaximumBlack == null) 
                            || (this._calculateMaximumBlack.Equals(value) != true)))
                {
                    this._calculateMaximumBlack = value;
                    this.OnPropertyChanged("CalculateMaximumBlack");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public LantavoDitherParameterMetaInfo UseNewSeparationMode
        {
            get
            {
                return this._useNewSeparationMode;
            }
            set
            {
                if ((_useNewSeparationMode == value))
                {
                    return;
                }
                if (((this._useNewSeparationMode == null) 
                            || (this._useNewSeparationMode.Equals(value) != true)))
                {
                    this._useNewSeparationMode = value;
                    this.OnPropertyChanged("UseNewSeparationMode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public LantavoDitherParameterMetaInfoFloat Gamma
        {
            get
            {
                return this._gamma;
            }
            set
            {
                if ((_gamma == value))
                {
                    return;
                }
                if (((this._gamma == null) 
                            || (this._gamma.Equals(value) != true)))
                {
                    this._gamma = value;
                    this.OnPropertyChanged("Gamma");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public LantavoDitherParameterMetaInfo GammaFunction
        {
            get
            {
                return this._gammaFunction;
            }
            set
            {
                if ((_gammaFunction == value))
                {
                    return;
                }
                if (((this._gammaFunction == null) 
                            || (this._gammaFunction.Equals(value) != true)))
                {
                    this._gammaFunction = value;
                    this.OnPropertyChanged("GammaFunction");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public LantavoDitherParameterMetaInfoFloat InkMax
        {
            get
            {
                return this._inkMax;
            }
            set
            {
                if ((_inkMax == value))
                {
                    return;
                }
                if (((this._inkMax == null) 
                            || (this._inkMax.Equals(value) != true)))
                {
                    this._inkMax = value;
                    this.OnPropertyChanged("InkMax");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public LantavoDitherParameterMetaInfoColor RainbowAngle
        {
            get
            {
                return this._rainbowAngle;
            }
            set
            {
                if ((_rainbowAngle == value))
                {
                    return;
                }
                if (((this._rainbowAngle == null) 
                            || (this._rainbowAngle.Equals(value) != true)))
                {
                    this._rainbowAngle = value;
                    this.OnPropertyChanged("RainbowAngle");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public LantavoDitherParameterMetaInfoInt Lpi
        {
            get
            {
                return this._lpi;
            }
            set
            {
                if ((_lpi == value))
                {
                    return;
                }
                if (((this._lpi == null) 
                            || (this._lpi.Equals(value) != true)))
                {
                    this._lpi = value;
                    this.OnPropertyChanged("Lpi");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public LantavoDitherParameterMetaInfo ClusterOnRaster
        {
            get
            {
                return this._clusterOnRaster;
            }
            set
            {
                if ((_clusterOnRaster == value))
                {
                    return;
                }
                if (((this._clusterOnRaster == null) 
                            || (this._clusterOnRaster.Equals(value) != true)))
                {
                    this._clusterOnRaster = value;
                    this.OnPropertyChanged("ClusterOnRaster");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public LantavoDitherParameterMetaInfoInt NumberOfMicroClusters
        {
            get
            {
                return this._numberOfMicroClusters;
            }
            set
            {
                if ((_numberOfMicroClusters == value))
                {
                    return;
                }
                if (((this._numberOfMicroClusters == null) 
                            || (this._numberOfMicroClusters.Equals(value) != true)))
                {
                    this._numberOfMicroClusters = value;
                    this.OnPropertyChanged("NumberOfMicroClusters");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public LantavoDitherParameterMetaInfo CmykLinearizationInRainbow
        {
            get
            {
                return this._cmykLinearizationInRainbow;
            }
            set
            {
                if ((_cmykLinearizationInRainbow == value))
                {
                    return;
                }
                if (((this._cmykLinearizationInRainbow == null) 
                            || (this._cmykLinearizationInRainbow.Equals(value) != true)))
                {
                    this._cmykLinearizationInRainbow = value;
                    this.OnPropertyChanged("CmykLinearizationInRainbow");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public LantavoDitherParameterMetaInfoColor Overlap
        {
            get
            {
                return this._overlap;
            }
            set
            {
                if ((_overlap == value))
                {
                    return;
                }
                if (((this._overlap == null) 
                            || (this._overlap.Equals(value) != true)))
                {
                    this._overlap = value;
                    this.OnPropertyChanged("Overlap");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public LantavoDitherParameterMetaInfo OverlapMethod
        {
            get
            {
                return this._overlapMethod;
            }
            set
            {
                if ((_overlapMethod == value))
                {
                    return;
                }
                if (((this._overlapMethod == null)
                            || (this._overlapMethod.Equals(value) != true)))
                {
                    this._overlapMethod = value;
                    this.OnPropertyChanged("OverlapMethod");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public LantavoDitherParameterMetaInfo UseOnlyBlackAtLineBorder
        {
            get
            {
                return this._useOnlyBlackAtLineBorder;
            }
            set
            {
                if ((_useOnlyBlackAtLineBorder == value))
                {
                    return;
                }
                if (((this._useOnlyBlackAtLineBorder == null)
                            || (this._useOnlyBlackAtLineBorder.Equals(value) != true)))
                {
                    this._useOnlyBlackAtLineBorder = value;
                    this.OnPropertyChanged("UseOnlyBlackAtLineBorder");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public LantavoDitherParameterMetaInfoInt ImageEnhancement
        {
            get
            {
                return this._imageEnhancement;
            }
            set
            {
                if ((_imageEnhancement == value))
                {
                    return;
                }
                if (((this._imageEnhancement == null)
                            || (this._imageEnhancement.Equals(value) != true)))
                {
                    this._imageEnhancement = value;
                    this.OnPropertyChanged("ImageEnhancement");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public LantavoPrintModeDefault DefaultValues
        {
            get
            {
                return this._defaultValues;
            }
            set
            {
                if ((_defaultValues == value))
                {
                    return;
                }
                if (((this._defaultValues == null) 
                            || (this._defaultValues.Equals(value) != true)))
                {
                    this._defaultValues = value;
                    this.OnPropertyChanged("DefaultValues");
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public LantavoDitheringPattern DitherPattern
        {
            get
            {
                return this._ditherPattern;
            }
            set
            {
                if ((_ditherPattern.Equals(value) != true))
                {
                    this._ditherPattern = value;
                    this.OnPropertyChanged("DitherPattern");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        public virtual void OnPropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/LantavoXml.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/LantavoXml.xsd", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name = "LantavoCmyFloatTuple", Namespace = "http://tempuri.org/LantavoXml.xsd")]
    public class LantavoCmyFloatTuple : object, System.ComponentModel.INotifyPropertyChanged {
        
        private double _cyan;
        
        private double _magenta;
        
        private double _yellow;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Cyan {
            get {
                return this._cyan;
            }
            set {
                if ((this._cyan.Equals(value) != true)) {
                    this._cyan = value;
                    this.OnPropertyChanged("Cyan");
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Magenta {
            get {
                return this._magenta;
            }
            set {
                if ((this._magenta.Equals(value) != true)) {
                    this._magenta = value;
                    this.OnPropertyChanged("Magenta");
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Yellow {
            get {
                return this._yellow;
            }
            set {
                if ((this._yellow.Equals(value) != true)) {
                    this._yellow = value;
                    this.OnPropertyChanged("Yellow");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        public virtual void OnPropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/LantavoXml.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/LantavoXml.xsd", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name = "LantavoCmykFloatTuple", Namespace = "http://tempuri.org/LantavoXml.xsd")]
    public class LantavoCmykFloatTuple : object, System.ComponentModel.INotifyPropertyChanged {
        
        private double _cyan;
        
        private double _magenta;
        
        private double _yellow;
        
        private double _black;
        
        public LantavoCmykFloatTuple() {
            this._cyan = 0D;
            this._magenta = 0D;
            this._yellow = 0D;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0D)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Cyan {
            get {
                return this._cyan;
            }
            set {
                if ((this._cyan.Equals(value) != true)) {
                    this._cyan = value;
                    this.OnPropertyChanged("Cyan");
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0D)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Magenta {
            get {
                return this._magenta;
            }
            set {
                if ((this._magenta.Equals(value) != true)) {
                    this._magenta = value;
                    this.OnPropertyChanged("Magenta");
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0D)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Yellow {
            get {
                return this._yellow;
            }
            set {
                if ((this._yellow.Equals(value) != true)) {
                    this._yellow = value;
                    this.OnPropertyChanged("Yellow");
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Black {
            get {
                return this._black;
            }
            set {
                if ((this._black.Equals(value) != true)) {
                    this._black = value;
                    this.OnPropertyChanged("Black");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        public virtual void OnPropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/LantavoXml.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/LantavoXml.xsd", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name = "LantavoBlackColorFloatTuple", Namespace = "http://tempuri.org/LantavoXml.xsd")]
    public class LantavoBlackColorFloatTuple : object, System.ComponentModel.INotifyPropertyChanged {
        
        private double _color;
        
        private double _black;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Color {
            get {
                return this._color;
            }
            set {
                if ((this._color.Equals(value) != true)) {
                    this._color = value;
                    this.OnPropertyChanged("Color");
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Black {
            get {
                return this._black;
            }
            set {
                if ((this._black.Equals(value) != true)) {
                    this._black = value;
                    this.OnPropertyChanged("Black");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        public virtual void OnPropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/LantavoXml.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/LantavoXml.xsd", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name = "LantavoDitheringGamma", Namespace = "http://tempuri.org/LantavoXml.xsd")]
    public class LantavoDitheringGamma : object, System.ComponentModel.INotifyPropertyChanged {
        
        private double _value;
        
        private LantavoGammaFunction _function;
        
        public LantavoDitheringGamma() {
            this._value = 1D;
            this._function = LantavoGammaFunction.Standard;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(1D)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Value {
            get {
                return this._value;
            }
            set {
                if ((this._value.Equals(value) != true)) {
                    this._value = value;
                    this.OnPropertyChanged("Value");
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(LantavoGammaFunction.Standard)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public LantavoGammaFunction Function {
            get {
                return this._function;
            }
            set {
                if ((this._function.Equals(value) != true)) {
                    this._function = value;
                    this.OnPropertyChanged("Function");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        public virtual void OnPropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/LantavoXml.xsd")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "LantavoPrinterStatePrinterSpecifics", Namespace = "http://tempuri.org/LantavoXml.xsd")]
    public class LantavoPrinterStatePrinterSpecifics : object, System.ComponentModel.INotifyPropertyChanged {
        
        private LantavoPrinterStatePrinterSpecificOpenApi _printerStatePrinterSpecificOpenApi;
        
        public LantavoPrinterStatePrinterSpecifics() {
            this._printerStatePrinterSpecificOpenApi = new LantavoPrinterStatePrinterSpecificOpenApi();
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public LantavoPrinterStatePrinterSpecificOpenApi PrinterStatePrinterSpecificOpenApi {
            get {
                return this._printerStatePrinterSpecificOpenApi;
            }
            set {
                if ((_printerStatePrinterSpecificOpenApi == value)) {
                    return;
                }
                if (((this._printerStatePrinterSpecificOpenApi == null) 
                            || (this._printerStatePrinterSpecificOpenApi.Equals(value) != true))) {
                    this._printerStatePrinterSpecificOpenApi = value;
                    this.OnPropertyChanged("PrinterStatePrinterSpecificOpenApi");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        public virtual void OnPropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/LantavoXml.xsd")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "LantavoCutter", Namespace = "http://tempuri.org/LantavoXml.xsd")]
    public class LantavoCutter : LantavoFinishingDeviceBase {
        
        public LantavoCutter() {
        }
    }
}
