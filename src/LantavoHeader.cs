namespace De.Lantavo.Common
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    [GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://tempuri.org/LantavoXml.xsd")]
    [XmlRootAttribute(Namespace = "http://tempuri.org/LantavoXml.xsd", IsNullable = true)]
    [DataContract(Name = "LantavoHeader", Namespace = "http://tempuri.org/LantavoXml.xsd")]
    public class LantavoHeader : INotifyPropertyChanged
    {
        public static readonly int CurrentHeaderVersion = 1;

        private LantavoProgram _program;
        private LantavoXmlFile _xmlFile;
        private LantavoReaderModule _readerModule;
        private string _headerVersion;
        private DateTime _creationDate;

        public LantavoHeader(LantavoHeader toClone)
        {
            if (toClone == null)
            {
                throw new ArgumentNullException("toClone");
            }
            this._xmlFile = new LantavoXmlFile(toClone.XmlFile);
            this._program = new LantavoProgram(toClone.Program);
            this._readerModule = toClone.ReaderModule;
            this._headerVersion = toClone.HeaderVersion;
            this._creationDate = toClone.CreationDate;
        }

        public override string ToString()
        {
            string result = null;
            if (this.XmlFile != null)
            {
                result = "XmlFile=(" + this.XmlFile.ToString() + ")";
            }

            return result ?? base.ToString();
        }

        public LantavoHeader()
        {
            this._xmlFile = new LantavoXmlFile();
            this._program = new LantavoProgram();
        }

        [DataMember()]
        public LantavoProgram Program
        {
            get
            {
                return this._program;
            }
            set
            {
                if ((object)this._program == (object)value)
                {
                    return;
                }
                if (this._program == null || !this._program.Equals(value))
                {
                    this._program = value;
                    this.OnPropertyChanged("Program");
                }
            }
        }

        [DataMember()]
        public LantavoXmlFile XmlFile
        {
            get
            {
                return this._xmlFile;
            }
            set
            {
                if ((object)this._xmlFile == (object)value)
                {
                    return;
                }
                if (this._xmlFile == null || !this._xmlFile.Equals(value))
                {
                    this._xmlFile = value;
                    this.OnPropertyChanged("XmlFile");
                }
            }
        }

        [DataMember()]
        public LantavoReaderModule ReaderModule
        {
            get
            {
                return this._readerModule;
            }
            set
            {
                if ((object)this._readerModule == (object)value)
                {
                    return;
                }
                if (this._readerModule == null || !this._readerModule.Equals(value))
                {
                    this._readerModule = value;
                    this.OnPropertyChanged("ReaderModule");
                }
            }
        }

        [XmlAttributeAttribute()]
        [DataMember()]
        public string HeaderVersion
        {
            get
            {
                return this._headerVersion;
            }
            set
            {
                if (this._headerVersion == value)
                {
                    return;
                }
                if (this._headerVersion == null || !this._headerVersion.Equals(value))
                {
                    this._headerVersion = value;
                    this.OnPropertyChanged("HeaderVersion");
                }
            }
        }

        [XmlAttributeAttribute()]
        [DataMember()]
        public DateTime CreationDate
        {
            get
            {
                return this._creationDate;
            }
            set
            {
                if (!this._creationDate.Equals(value))
                {
                    this._creationDate = value;
                    this.OnPropertyChanged("CreationDate");
                }
            }
        }

        #region INotifyPropertyChanged

        ///<summary>
        ///Occurs when a property value changes.
        ///</summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        ///<summary>
        ///Raises this object's PropertyChanged event.
        ///</summary>
        ///<param name="propertyName">The property that has a new value.</param>
        public virtual void OnPropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                var e = new System.ComponentModel.PropertyChangedEventArgs(propertyName);
                handler(this, e);
            }
        }

        #endregion // INotifyPropertyChanged
    }
}
