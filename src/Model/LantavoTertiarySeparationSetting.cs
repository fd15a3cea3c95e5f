using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace De.Lantavo.Common.Model
{
    [GeneratedCode("System.Xml", "4.7.3190.0")]
    [DesignerCategory("code")]
    [DebuggerStepThrough]
    [Serializable]
    [DataContract(Name = "LantavoTertiarySeparationSetting", Namespace = "http://tempuri.org/LantavoXml.xsd")]
    [XmlType(Namespace = "http://tempuri.org/LantavoXml.xsd")]
    [XmlRoot(Namespace = "http://tempuri.org/LantavoXml.xsd", IsNullable = true)]
    public class LantavoTertiarySeparationSetting : INotifyPropertyChanged
    {
        private LantavoCmyFloatTuple _cmykBlackEnlarge;

        private LantavoBlackColorFloatTuple _shiftStart;

        private LantavoBlackColorFloatTuple _shiftStartBlackOnly;

        private LantavoBlackColorFloatTuple _width;

        private double _maxWeight;

        private double _start;

        private double _stop;

        private LantavoBlackColorFloatTuple _weightingFunctionExponent;

        private LantavoCmykFloatTuple _cymkGrayLimitBlackOnly;

        private bool _extendedActive;

        public bool CanUseSameCalibration(LantavoTertiarySeparationSetting other, LantavoPrintModeMetaInformationEntry meta)
        {
            if (other == null) {
                throw new ArgumentNullException("other");
            }
            if (meta == null) {
                throw new ArgumentNullException("meta");
            }
            bool tertSepEqual = true;
            if (meta.TertiaryExtendedActive.CalibrationRelevant) {
                tertSepEqual &= (ExtendedActive == other.ExtendedActive);
            }
            if (meta.CymkBlackEnlarge.CalibrationRelevant) {
                tertSepEqual &= (CmykBlackEnlarge.Cyan == other.CmykBlackEnlarge.Cyan);
                tertSepEqual &= (CmykBlackEnlarge.Yellow == other.CmykBlackEnlarge.Yellow);
                tertSepEqual &= (CmykBlackEnlarge.Magenta == other.CmykBlackEnlarge.Magenta);
            }
            if (meta.ShiftStart.CalibrationRelevant) {
                tertSepEqual &= (ShiftStart.Black == other.ShiftStart.Black);
                tertSepEqual &= (ShiftStart.Color == other.ShiftStart.Color);
            }
            if (meta.ShiftStartBlackOnly.CalibrationRelevant) {
                tertSepEqual &= (ShiftStartBlackOnly.Black == other.ShiftStartBlackOnly.Black);
                tertSepEqual &= (ShiftStartBlackOnly.Color == other.ShiftStartBlackOnly.Color);
            }
            if (meta.Width.CalibrationRelevant) {
                tertSepEqual &= (Width.Black == other.Width.Black);
                tertSepEqual &= (Width.Color == other.Width.Color);
            }
            if (meta.MaxWeight.CalibrationRelevant) {
                tertSepEqual &= (MaxWeight == other.MaxWeight);
            }
            if (meta.Start.CalibrationRelevant) {
                tertSepEqual &= (Start == other.Start);
            }
            if (meta.Stop.CalibrationRelevant) {
                tertSepEqual &= (Stop == other.Stop);
            }
            if (meta.WeightingFunctionExponent.CalibrationRelevant) {
                tertSepEqual &= (WeightingFunctionExponent.Black == other.WeightingFunctionExponent.Black);
                tertSepEqual &= (WeightingFunctionExponent.Color == other.WeightingFunctionExponent.Color);
            }
            if (meta.CymkGrayLimitBlackOnly.CalibrationRelevant) {
                tertSepEqual &= (CymkGrayLimitBlackOnly.Black == other.CymkGrayLimitBlackOnly.Black);
                tertSepEqual &= (CymkGrayLimitBlackOnly.Cyan == other.CymkGrayLimitBlackOnly.Cyan);
                tertSepEqual &= (CymkGrayLimitBlackOnly.Yellow == other.CymkGrayLimitBlackOnly.Yellow);
                tertSepEqual &= (CymkGrayLimitBlackOnly.Magenta == other.CymkGrayLimitBlackOnly.Magenta);
            }
            return tertSepEqual;
        }

        public void Merge(LantavoTertiarySeparationSetting other)
        {
            if (other == null) {
                throw new ArgumentNullException("other");
            }
            ExtendedActive = other.ExtendedActive;
            CmykBlackEnlarge.Cyan = other.CmykBlackEnlarge.Cyan;
            CmykBlackEnlarge.Yellow = other.CmykBlackEnlarge.Yellow;
            CmykBlackEnlarge.Magenta = other.CmykBlackEnlarge.Magenta;
            ShiftStart.Black = other.ShiftStart.Black;
            ShiftStart.Color = other.ShiftStart.Color;
            ShiftStartBlackOnly.Black = other.ShiftStartBlackOnly.Black;
            ShiftStartBlackOnly.Color = other.ShiftStartBlackOnly.Color;
            Width.Black = other.Width.Black;
            Width.Color = other.Width.Color;
            MaxWeight = other.MaxWeight;
            Start = other.Start;
            Stop = other.Stop;
            WeightingFunctionExponent.Black = other.WeightingFunctionExponent.Black;
            WeightingFunctionExponent.Color = other.WeightingFunctionExponent.Color;
            CymkGrayLimitBlackOnly.Black = other.CymkGrayLimitBlackOnly.Black;
            CymkGrayLimitBlackOnly.Cyan = other.CymkGrayLimitBlackOnly.Cyan;
            CymkGrayLimitBlackOnly.Yellow = other.CymkGrayLimitBlackOnly.Yellow;
            CymkGrayLimitBlackOnly.Magenta = other.CymkGrayLimitBlackOnly.Magenta;
        }

        public bool HasSameSetting(LantavoTertiarySeparationSetting other)
        {
            if (other == null) {
                throw new ArgumentNullException("other");
            }
            return ExtendedActive == other.ExtendedActive
                && CmykBlackEnlarge.Cyan == other.CmykBlackEnlarge.Cyan
                && CmykBlackEnlarge.Yellow == other.CmykBlackEnlarge.Yellow
                && CmykBlackEnlarge.Magenta == other.CmykBlackEnlarge.Magenta
                && ShiftStart.Black == other.ShiftStart.Black
                && ShiftStart.Color == other.ShiftStart.Color
                && ShiftStartBlackOnly.Black == other.ShiftStartBlackOnly.Black
                && ShiftStartBlackOnly.Color == other.ShiftStartBlackOnly.Color
                && Width.Black == other.Width.Black
                && Width.Color == other.Width.Color
                && MaxWeight == other.MaxWeight
                && Start == other.Start
                && Stop == other.Stop
                && WeightingFunctionExponent.Black == other.WeightingFunctionExponent.Black
                && WeightingFunctionExponent.Color == other.WeightingFunctionExponent.Color
                && CymkGrayLimitBlackOnly.Black == other.CymkGrayLimitBlackOnly.Black
                && CymkGrayLimitBlackOnly.Cyan == other.CymkGrayLimitBlackOnly.Cyan
                && CymkGrayLimitBlackOnly.Yellow == other.CymkGrayLimitBlackOnly.Yellow
                && CymkGrayLimitBlackOnly.Magenta == other.CymkGrayLimitBlackOnly.Magenta;
        }

        public LantavoTertiarySeparationSetting()
        {
            _cymkGrayLimitBlackOnly = new LantavoCmykFloatTuple();
            _weightingFunctionExponent = new LantavoBlackColorFloatTuple();
            _width = new LantavoBlackColorFloatTuple();
            _shiftStartBlackOnly = new LantavoBlackColorFloatTuple();
            _shiftStart = new LantavoBlackColorFloatTuple();
            _cmykBlackEnlarge = new LantavoCmyFloatTuple();
        }

        [DataMember]
        public LantavoCmyFloatTuple CmykBlackEnlarge
        {
            get {
                return _cmykBlackEnlarge;
            }
            set {
                if (object.ReferenceEquals(_cmykBlackEnlarge, value) != true) {
                    if (_cmykBlackEnlarge == null || (_cmykBlackEnlarge.Equals(value) != true)) {
                        _cmykBlackEnlarge = value;
                        this.OnPropertyChanged("CmykBlackEnlarge");
                    }
                }
            }
        }

        [DataMember]
        public LantavoBlackColorFloatTuple ShiftStart
        {
            get {
                return _shiftStart;
            }
            set {
                if (object.ReferenceEquals(_shiftStart, value) != true) {
                    if (_shiftStart == null || (_shiftStart.Equals(value) != true)) {
                        _shiftStart = value;
                        this.OnPropertyChanged("ShiftStart");
                    }
                }
            }
        }

        [DataMember]
        public LantavoBlackColorFloatTuple ShiftStartBlackOnly
        {
            get {
                return _shiftStartBlackOnly;
            }
            set {
                if (object.ReferenceEquals(_shiftStartBlackOnly, value) != true) {
                    if (_shiftStartBlackOnly == null || (_shiftStartBlackOnly.Equals(value) != true)) {
                        _shiftStartBlackOnly = value;
                        this.OnPropertyChanged("ShiftStartBlackOnly");
                    }
                }
            }
        }

        [DataMember]
        public LantavoBlackColorFloatTuple Width
        {
            get {
                return _width;
            }
            set {
                if (object.ReferenceEquals(_width, value) != true) {
                    if (_width == null || (_width.Equals(value) != true)) {
                        _width = value;
                        this.OnPropertyChanged("Width");
                    }
                }
            }
        }

        [DataMember]
        public double MaxWeight
        {
            get {
                return _maxWeight;
            }
            set {
                if (_maxWeight.Equals(value) != true) {
                    _maxWeight = value;
                    this.OnPropertyChanged("MaxWeight");
                }
            }
        }

        [DataMember]
        public double Start
        {
            get {
                return _start;
            }
            set {
                if (_start.Equals(value) != true) {
                    _start = value;
                    this.OnPropertyChanged("Start");
                }
            }
        }

        [DataMember]
        public double Stop
        {
            get {
                return _stop;
            }
            set {
                if (_stop.Equals(value) != true) {
                    _stop = value;
                    this.OnPropertyChanged("Stop");
                }
            }
        }

        [DataMember]
        public LantavoBlackColorFloatTuple WeightingFunctionExponent
        {
            get {
                return _weightingFunctionExponent;
            }
            set {
                if (object.ReferenceEquals(_weightingFunctionExponent, value) != true) {
                    if (_weightingFunctionExponent == null || (_weightingFunctionExponent.Equals(value) != true)) {
                        _weightingFunctionExponent = value;
                        this.OnPropertyChanged("WeightingFunctionExponent");
                    }
                }
            }
        }

        [DataMember]
        public LantavoCmykFloatTuple CymkGrayLimitBlackOnly
        {
            get {
                return _cymkGrayLimitBlackOnly;
            }
            set {
                if (object.ReferenceEquals(_cymkGrayLimitBlackOnly, value) != true) {
                    if (_cymkGrayLimitBlackOnly == null || (_cymkGrayLimitBlackOnly.Equals(value) != true)) {
                        _cymkGrayLimitBlackOnly = value;
                        this.OnPropertyChanged("CymkGrayLimitBlackOnly");
                    }
                }
            }
        }

        [XmlAttribute]
        [DataMember]
        public bool ExtendedActive
        {
            get {
                return _extendedActive;
            }
            set {
                if (_extendedActive.Equals(value) != true) {
                    _extendedActive = value;
                    this.OnPropertyChanged("ExtendedActive");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = PropertyChanged;
            if (propertyChanged != null) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
