namespace De.Lantavo.Common.Model
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml;
    using System.Xml.Serialization;
    using System.Xml.Schema;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/LantavoXml.xsd")]
    public class LantavoScannerResolutionTuple : INotifyPropertyChanged
    {
        private double _x;
        private double _y;

        public LantavoScannerResolutionTuple() { }


        public LantavoScannerResolutionTuple(double resolution)
        {
            X = resolution;
            Y = resolution;
        }
        public static LantavoScannerResolutionTuple CreateValueInRange(LantavoScannerResolutionTuple valueToCheck, LantavoScannerResolutionTuple valueLimit1, LantavoScannerResolutionTuple valueLimit2)
        {
            return new LantavoScannerResolutionTuple() {X = LantavoNewToolsPortable.GetValueInRange(valueToCheck.X, valueLimit1.X, valueLimit2.X), Y = LantavoNewToolsPortable.GetValueInRange(valueToCheck.Y, valueLimit1.Y, valueLimit2.Y)};

        }





        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public double X
        {
            get
            {
                return this._x;
            }
            set
            {
                if ((this._x.Equals(value) != true))
                {
                    this._x = value;
                    this.OnPropertyChanged("X");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public double Y
        {
            get
            {
                return this._y;
            }
            set
            {
                if ((this._y.Equals(value) != true))
                {
                    this._y = value;
                    this.OnPropertyChanged("Y");
                }
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;




        public virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

}
