using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;


namespace De.Lantavo.Common.Model
{
    [GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://tempuri.org/LantavoXml.xsd")]
    [XmlRootAttribute("MediaInfo", Namespace = "http://tempuri.org/LantavoXml.xsd", IsNullable = false)]
    [DataContract(Name = "LantavoMediaInfo", Namespace = "http://tempuri.org/LantavoXml.xsd")]
    public class LantavoMediaInfo : INotifyPropertyChanged
    {
        private LantavoHeader _header;
        private ObservableCollection<LantavoMediaInfoVersion> _mediaInfoVersions;
        private Int64 _mediaId;
        private String _displayName;
        private String _localizationKey;
        private Boolean _isFavorite;
        private Int32 _order;
        private ObservableCollection<Int32> _systemTags;
        private ObservableCollection<Int32> _userTags;
        private LantavoMediaCreator _creator;

        [XmlIgnore]
        public String PhysicalPath { get; set; }

        public Boolean IsTemplate 
        {
            get
            {
                return MediaId == 0;
            }
        }

        /// <summary>
        /// Returns copy of MediaInfo from parameter
        /// </summary>
        public LantavoMediaInfo(LantavoMediaInfo mediaInfo)
        {
            if (mediaInfo == null)
            {
                throw new ArgumentNullException("mediaInfo");
            }
            Creator = mediaInfo.Creator;
            DisplayName = mediaInfo.DisplayName;
            Header = mediaInfo.Header;
            IsFavorite = mediaInfo.IsFavorite;
            LocalizationKey = mediaInfo.LocalizationKey;
            MediaId = mediaInfo.MediaId;
            MediaInfoVersions = new ObservableCollection<LantavoMediaInfoVersion>();
            foreach (LantavoMediaInfoVersion v in mediaInfo.MediaInfoVersions)
            {
                MediaInfoVersions.Add(new LantavoMediaInfoVersion(v));
            }
            PhysicalPath = mediaInfo.PhysicalPath;
            SystemTags = LantavoNewToolsPortable.CopyValueList(mediaInfo.SystemTags, SystemTags);
            UserTags = LantavoNewToolsPortable.CopyValueList(mediaInfo.UserTags, UserTags);
            Order = mediaInfo.Order;
        }

        /// <summary>
        /// Merges MediaInfo from parameter to this MediaInfo
        /// </summary>
        public void Merge(LantavoMediaInfo mediaInfo)
        {
            if (mediaInfo == null)
            {
                throw new ArgumentNullException("mediaInfo");
            }
            if (mediaInfo.MediaInfoVersions.Count != MediaInfoVersions.Count)
            {
                throw new InvalidOperationException(LantavoNewToolsPortable.ExceptionFormat("Count of MediaInfoVersions is inconsistent ({0}, Expected={1})", mediaInfo.MediaInfoVersions.Count, MediaInfoVersions.Count));
            }
            Creator = mediaInfo.Creator;
            DisplayName = mediaInfo.DisplayName;
            Header = mediaInfo.Header;
            IsFavorite = mediaInfo.IsFavorite;
            LocalizationKey = mediaInfo.LocalizationKey;
            MediaId = mediaInfo.MediaId;
            for (int i = 0; i < mediaInfo.MediaInfoVersions.Count; ++i)
            {
                LantavoMediaInfoVersion v = mediaInfo.MediaInfoVersions[i];
                MediaInfoVersions[i].Merge(v);
            }
            PhysicalPath = mediaInfo.PhysicalPath;
            SystemTags = LantavoNewToolsPortable.CopyValueList(mediaInfo.SystemTags, SystemTags);
            UserTags = LantavoNewToolsPortable.CopyValueList(mediaInfo.UserTags, UserTags);
            Order = mediaInfo.Order;
        }

        public LantavoMediaInfoVersion ActiveMediaInfoVersion()
        {
            if (MediaInfoVersions.Any())
            {
                return MediaInfoVersions.First(x => x.Id == MediaInfoVersions.Max(y => y.Id));
            }
            LantavoTracer.TraceError("Media info for {0} (Id={1}) without any media info versions", DisplayName, MediaId);
            return null;
        }

        public List<Int32> GetAllTags()
        {
            List<Int32> allTags = new List<int>();
            if (SystemTags != null)
            {
                allTags.AddRange(SystemTags);
            }
            if (UserTags != null)
            {
                allTags.AddRange(UserTags);
            }
            return allTags;
        }

        public override string ToString()
        {
            String result = null;
            if (!string.IsNullOrWhiteSpace(this.DisplayName))
            {
                result = this.DisplayName;
            }
            if (result != null)
            {
                result += ", " + this.MediaId.ToString(CultureInfo.InvariantCulture);
            }
            else
            {
                result = this.MediaId.ToString(CultureInfo.InvariantCulture);
            }
            if (this.Header != null)
            {
                String part = "Header=(" + this.Header.ToString() + ")";
                if (result != null)
                {
                    result += ", " + part;
                }
                else
                {
                    result = part;
                }
            }
            if (this.MediaInfoVersions != null)
            {
                String part = "MediaInfoVersions.Count=" + this.MediaInfoVersions.Count.ToString(CultureInfo.InvariantCulture);
                if (result != null)
                {
                    result += ", " + part;
                }
                else
                {
                    result = part;
                }

            }
            return result ?? base.ToString();
        }

        /// <summary>
        /// Creates a new MediaInfo instance.
        /// </summary>
        public LantavoMediaInfo()
        {
            _userTags = new ObservableCollection<Int32>();
            _systemTags = new ObservableCollection<Int32>();
            _mediaInfoVersions = new ObservableCollection<LantavoMediaInfoVersion>();
            _header = new LantavoHeader();
            _order = 0;
            _creator = LantavoMediaCreator.KDD;
        }


        [DataMember]
        public LantavoHeader Header
        {
            get
            {
                return this._header;
            }
            set
            {
                if ((object)_header == (object)value)
                {
                    return;
                }
                  if (((LantavoHeader)(_header)) == null
                              || (!(_header.Equals(  value))))
                    {
                      _header = value;
                      OnPropertyChanged("Header");
                    }
            }
        }

        [XmlElementAttribute("MediaInfoVersions")]
        [DataMember]
        public ObservableCollection<LantavoMediaInfoVersion> MediaInfoVersions
        {
            get
            {
                return this._mediaInfoVersions;
            }
            set
            {
                if ((object)_mediaInfoVersions == (object)value)
                {
                    return;
                }
                  if (((ObservableCollection<LantavoMediaInfoVersion>)(_mediaInfoVersions)) == null
                              || (!(_mediaInfoVersions.Equals(  value))))
                    {
                      _mediaInfoVersions = value;
                      OnPropertyChanged("MediaInfoVersions");
                    }
            }
        }

        [XmlAttributeAttribute()]
        [DataMember]
        public Int64 MediaId
        {
            get
            {
                return this._mediaId;
            }
            set
            {
                  if (((Int64)(_mediaId)) != (value))
                    {
                      _mediaId = value;
                      OnPropertyChanged("MediaId");
                    }
            }
        }

        [XmlAttributeAttribute()]
        [DataMember]
        public String DisplayName
        {
            get
            {
                return this._displayName;
            }
            set
            {
                if ((object)_displayName == (object)value)
                {
                    return;
                }
                  if (((String)(_displayName)) == null
                              || (!(_displayName.Equals(  value))))
                    {
                      _displayName = value;
                      OnPropertyChanged("DisplayName");
                    }
            }
        }

        [XmlAttributeAttribute()]
        [DataMember]
        public String LocalizationKey
        {
            get
            {
                return this._localizationKey;
            }
            set
            {
                if ((object)_localizationKey == (object)value)
                {
                    return;
                }
                  if (((String)(_localizationKey)) == null
                              || (!(_localizationKey.Equals(  value))))
                    {
                      _localizationKey = value;
                      OnPropertyChanged("LocalizationKey");
                    }
            }
        }

        [XmlAttributeAttribute()]
        [DataMember]
        public Boolean IsFavorite
        {
            get
            {
                return this._isFavorite;
            }
            set
            {
                  if (((Boolean)(_isFavorite)) != (value))
                    {
                      _isFavorite = value;
                      OnPropertyChanged("IsFavorite");
                    }
            }
        }


        [XmlAttributeAttribute()]
        [DefaultValueAttribute(0)]
        [DataMember]
        public Int32 Order
        {
            get
            {
                return this._order;
            }
            set
            {
                  if (((Int32)(_order)) != (value))
                    {
                      _order = value;
                      OnPropertyChanged("Order");
                    }
            }
        }

        [XmlAttributeAttribute()]
        [DataMember]
        public ObservableCollection<Int32> SystemTags
        {
            get
            {
                return this._systemTags;
            }
            set
            {
                if ((object)_systemTags == (object)value)
                {
                    return;
                }
                  if (((ObservableCollection<Int32>)(_systemTags)) == null
                              || (!(_systemTags.Equals(  value))))
                    {
                      _systemTags = value;
                      OnPropertyChanged("SystemTags");
                    }
            }
        }

        [XmlAttributeAttribute()]
        [DataMember]
        public ObservableCollection<Int32> UserTags
        {
            get
            {
                return this._userTags;
            }
            set
            {
                if ((object)_userTags == (object)value)
                {
                    return;
                }
                  if (((ObservableCollection<Int32>)(_userTags)) == null
                              || (!(_userTags.Equals(  value))))
                    {
                      _userTags = value;
                      OnPropertyChanged("UserTags");
                    }
            }
        }

        [XmlAttributeAttribute()]
        [DefaultValueAttribute(LantavoMediaCreator.KDD)]
        [DataMember]
        public LantavoMediaCreator Creator
        {
            get
            {
                return this._creator;
            }
            set
            {
                  if (((LantavoMediaCreator)(_creator)) != (value))
                    {
                      _creator = value;
                      OnPropertyChanged("Creator");
                    }
            }
        }
        
        /// <summary>Occurs when a property value changes.</summary>
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>Raises the PropertyChanged event.</summary>
        public virtual void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

    }

    /// <summary>
    /// Resulting MediaColorantCompatibility, PrintMode, PrintModeVersion for certain mediaId and colorantSetId.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(IsReference = true)]
    public class LantavoMediaPrintModeVersionPath
    {
        private LantavoMediaInfoVersion _mediaInfoVersion = new LantavoMediaInfoVersion();
        private LantavoMediaColorantCompatibility _mediaColorantCompatibility = new LantavoMediaColorantCompatibility();
        private LantavoPrintMode _printMode = new LantavoPrintMode();
        private LantavoPrintModeVersion _printModeVersion = new LantavoPrintModeVersion();

        [System.Runtime.Serialization.DataMemberAttribute()]
        public long MediaId { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public LantavoMediaInfoVersion MediaInfoVersion
        {
            get
            {
                return this._mediaInfoVersion;
            }
            set
            {
                this._mediaInfoVersion = value;
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public LantavoMediaColorantCompatibility MediaColorantCompatibility
        {
            get
            {
                return this._mediaColorantCompatibility;
            }
            set
            {
                this._mediaColorantCompatibility = value;
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public LantavoPrintMode PrintMode
        {
            get
            {
                return this._printMode;
            }
            set
            {
                this._printMode = value;
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public LantavoPrintModeVersion PrintModeVersion
        {
            get
            {
                return this._printModeVersion;
            }
            set
            {
                this._printModeVersion = value;
            }
        }
    }
}
