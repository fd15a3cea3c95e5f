using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace De.Lantavo.Common.Model
{
  /// <summary>
  /// Extended Printer Info
  /// </summary>
  [Serializable]
  [GeneratedCode("System.Xml", "4.7.3190.0")]
  [DesignerCategory("code")]
  [DebuggerStepThrough]
  [XmlType(Namespace = @"http://tempuri.org/ScpXml.xsd")]
  [XmlRoot("PrinterInfo", Namespace = @"http://tempuri.org/ScpXml.xsd", IsNullable = false)]
  [DataContract(Namespace = @"http://tempuri.org/ScpXml.xsd",Name="ScpPrinterInfo")]
  public class ScpPrinterInfo : INotifyPropertyChanged
  {
    public ScpPrinterInfo()
    {
      _minimumLengthRange = new ScpLengthRange();
      _possibleMonochromePlaneColorants = new ObservableCollection<LantavoColorantColor>();
      _exitTrayConfiguration = new ScpExitDefaults();
      _printerStateInfo = new LantavoPrinterStateInfo();
      _placement = new LantavoPlacement();
      _connections = new ScpConnections();
      _margins = new System.Collections.ObjectModel.ObservableCollection<ScpMargin>();
      _minimumSize = new ScpSizeTuple();
      _maximumSize = new ScpSizeTuple();
      _template = new ScpPrinterInfoTemplate();
      _modules = new System.Collections.ObjectModel.ObservableCollection<ScpModule>();
      _printerDescription = new ScpPrinterDescription();
      _scpHeader = new LantavoHeader();
    }

    /// <remarks/>
    [DataMember]
    public LantavoHeader ScpHeader
    {
      get
      {
        return _scpHeader;
      }
      set
      {
        if (ReferenceEquals(_scpHeader, value))
          return;
        if (_scpHeader == null || !_scpHeader.Equals(value))
        {
          _scpHeader = value;
          OnPropertyChanged(nameof(ScpHeader));
        }

      }
    }

    /// <remarks/>
    [DataMember]
    public ScpPrinterDescription PrinterDescription
    {
      get
      {
        return _printerDescription;
      }
      set
      {
        if (ReferenceEquals(_printerDescription, value))
          return;
        if (_printerDescription == null || !_printerDescription.Equals(value))
        {
          _printerDescription = value;
          OnPropertyChanged(nameof(PrinterDescription));
        }

      }
    }

    /// <remarks/>
    [XmlElement("Modules")]
    [DataMember]
    public ObservableCollection<ScpModule> Modules
    {
      get
      {
        return _modules;
      }
      set
      {
        if (ReferenceEquals(_modules, value))
          return;
        if (_modules == null || !_modules.Equals(value))
        {
          _modules = value;
          OnPropertyChanged(nameof(Modules));
        }

      }
    }

    /// <remarks/>
    [DataMember]
    public ScpPrinterInfoTemplate Template
    {
      get
      {
        return _template;
      }
      set
      {
        if (ReferenceEquals(_template, value))
          return;
        if (_template == null || !_template.Equals(value))
        {
          _template = value;
          OnPropertyChanged(nameof(Template));
        }

      }
    }

    /// <remarks/>
    [DataMember]
    public ScpSizeTuple MaximumSize
    {
      get
      {
        return _maximumSize;
      }
      set
      {
        if (ReferenceEquals(_maximumSize, value))
          return;
        if (_maximumSize == null || !_maximumSize.Equals(value))
        {
          _maximumSize = value;
          OnPropertyChanged(nameof(MaximumSize));
        }

      }
    }

    /// <remarks/>
    [DataMember]
    public ScpSizeTuple MinimumSize
    {
      get
      {
        return _minimumSize;
      }
      set
      {
        if (ReferenceEquals(_minimumSize, value))
          return;
        if (_minimumSize == null || !_minimumSize.Equals(value))
        {
          _minimumSize = value;
          OnPropertyChanged(nameof(MinimumSize));
        }

      }
    }

    /// <remarks/>
    [XmlElement("Margins")]
    [DataMember]
    public ObservableCollection<ScpMargin> Margins
    {
      get
      {
        return _margins;
      }
      set
      {
        if (ReferenceEquals(_margins, value))
          return;
        if (_margins == null || !_margins.Equals(value))
        {
          _margins = value;
          OnPropertyChanged(nameof(Margins));
        }

      }
    }

    /// <remarks/>
    [DataMember]
    public ScpConnections Connections
    {
      get
      {
        return _connections;
      }
      set
      {
        if (ReferenceEquals(_connections, value))
          return;
        if (_connections == null || !_connections.Equals(value))
        {
          _connections = value;
          OnPropertyChanged(nameof(Connections));
        }

      }
    }

    /// <remarks/>
    [DataMember]
    public string GffSetup
    {
      get
      {
        return _gffSetup;
      }
      set
      {
        if (ReferenceEquals(_gffSetup, value))
          return;
        if (_gffSetup == null || !_gffSetup.Equals(value))
        {
          _gffSetup = value;
          OnPropertyChanged(nameof(GffSetup));
        }

      }
    }

    /// <remarks/>
    [DataMember]
    public LantavoPlacement Placement
    {
      get
      {
        return _placement;
      }
      set
      {
        if (ReferenceEquals(_placement, value))
          return;
        if (_placement == null || !_placement.Equals(value))
        {
          _placement = value;
          OnPropertyChanged(nameof(Placement));
        }

      }
    }

    /// <remarks/>
    [DataMember]
    public LantavoPrinterStateInfo PrinterStateInfo
    {
      get
      {
        return _printerStateInfo;
      }
      set
      {
        if (ReferenceEquals(_printerStateInfo, value))
          return;
        if (_printerStateInfo == null || !_printerStateInfo.Equals(value))
        {
          _printerStateInfo = value;
          OnPropertyChanged(nameof(PrinterStateInfo));
        }

      }
    }

    /// <remarks/>
    [DataMember]
    public ScpExitDefaults ExitTrayConfiguration
    {
      get
      {
        return _exitTrayConfiguration;
      }
      set
      {
        if (ReferenceEquals(_exitTrayConfiguration, value))
          return;
        if (_exitTrayConfiguration == null || !_exitTrayConfiguration.Equals(value))
        {
          _exitTrayConfiguration = value;
          OnPropertyChanged(nameof(ExitTrayConfiguration));
        }

      }
    }

    /// <remarks/>
    [DataMember]
    public string GffSetupEx
    {
      get
      {
        return _gffSetupEx;
      }
      set
      {
        if (ReferenceEquals(_gffSetupEx, value))
          return;
        if (_gffSetupEx == null || !_gffSetupEx.Equals(value))
        {
          _gffSetupEx = value;
          OnPropertyChanged(nameof(GffSetupEx));
        }

      }
    }

    /// <remarks/>
    [XmlElement("PossibleMonochromePlaneColorants")]
    [DataMember]
    public ObservableCollection<LantavoColorantColor> PossibleMonochromePlaneColorants
    {
      get
      {
        return _possibleMonochromePlaneColorants;
      }
      set
      {
        if (ReferenceEquals(_possibleMonochromePlaneColorants, value))
          return;
        if (_possibleMonochromePlaneColorants == null || !_possibleMonochromePlaneColorants.Equals(value))
        {
          _possibleMonochromePlaneColorants = value;
          OnPropertyChanged(nameof(PossibleMonochromePlaneColorants));
        }

      }
    }

    /// <remarks/>
    [DataMember]
    public ScpLengthRange MinimumLengthRange
    {
      get
      {
        return _minimumLengthRange;
      }
      set
      {
        if (ReferenceEquals(_minimumLengthRange, value))
          return;
        if (_minimumLengthRange == null || !_minimumLengthRange.Equals(value))
        {
          _minimumLengthRange = value;
          OnPropertyChanged(nameof(MinimumLengthRange));
        }

      }
    }

    /// <remarks/>
    [DataMember]
    [XmlAttribute]
    public int GffPrinterId
    {
      get
      {
        return _gffPrinterId ?? 0;
      }
      set
      {
        if (!_gffPrinterId.Equals(value))
        {
          _gffPrinterId = value;
          OnPropertyChanged(nameof(GffPrinterId));
        }

      }

    }

    /// <remarks/>
    [XmlIgnore]
    public bool GffPrinterIdSpecified
    {
      get
      {
        return _gffPrinterId != null;
      }
      set
      {
        if (!value)
          _gffPrinterId = null;
      }
    }
    public event PropertyChangedEventHandler PropertyChanged;

    public virtual void OnPropertyChanged(string propertyName)
    {
      PropertyChangedEventHandler eh = PropertyChanged;

      if (eh == null) return;
      eh(this, new PropertyChangedEventArgs(propertyName));
    }

    public const string ActiveConnectionPropertyName = "ActiveConnection";
    public const string ExitTrayConfigurationPropertyName = "ExitTrayConfiguration";

    private LantavoHeader _scpHeader;
    private ScpPrinterDescription _printerDescription;
    private ObservableCollection<ScpModule> _modules;
    private ScpPrinterInfoTemplate _template;
    private ScpSizeTuple _maximumSize;
    private ScpSizeTuple _minimumSize;
    private ObservableCollection<ScpMargin> _margins;
    private ScpConnections _connections;
    private string _gffSetup;
    private LantavoPlacement _placement;
    private LantavoPrinterStateInfo _printerStateInfo;
    private ScpExitDefaults _exitTrayConfiguration;
    private string _gffSetupEx;
    private ObservableCollection<LantavoColorantColor> _possibleMonochromePlaneColorants;
    private ScpLengthRange _minimumLengthRange;
    private int? _gffPrinterId;

    /// <summary>
    /// Getter for current active connection
    /// </summary>
    [XmlIgnore]
    public LantavoConnectionBase ActiveConnection
    {
      get
      {
        return Connections?.ActiveConnection;
      }
    }
    /// <summary>
    /// Returns the display name of the printer.
    /// </summary>
    public override string ToString()
    {
      return PrinterDescription.DisplayName;
    }

    /// <summary>
    /// Combines the locations of all installed exit trays that are not configured as inactive.
    /// </summary>
    public ScpExitTrayLocation GetAvailableExitTrayLocations()
    {
      ScpExitTrayLocation location = ScpExitTrayLocation.Default;
      ScpExitTrayLocation inactive = ScpExitTrayLocation.Default;

      inactive = ExitTrayConfiguration.InactiveExitTrays;

      foreach (var tray in PrinterStateInfo.ExitTray)
      {
        if (tray.Installed.Installed && !inactive.HasFlag(tray.Location))
        {
          location |= tray.Location;
        }
      }

      return location;
    }

    /// <summary>
    /// Get printer margin
    /// </summary>
    /// <param name="marginType">Type of media margin printer.</param>
    public ScpMargin PrinterMargin(ScpMarginType marginType)
    {
      var found = Margins.FirstOrDefault(x => x.Type == marginType);
      if (found == null && marginType != ScpMarginType.Default)
      {
        found = Margins.FirstOrDefault(x => x.Type == ScpMarginType.Default);
      }
      return found;
    }

    /// <summary>
    /// Get printer margin in millimeter
    /// </summary>
    /// <param name="marginType">Type of media margin printer.</param>
    public ScpMillimeterBorderPlain PrinterMillimeterBorder(ScpMarginType marginType)
    {
      ScpMargin pm = PrinterMargin(marginType);

      ScpMillimeterBorderPlain ret = new ScpMillimeterBorderPlain();
      if (pm != null)
      {
        ret.Left = pm.Left;
        ret.Right = pm.Right;
        ret.Top = pm.Top;
        ret.Bottom = pm.Bottom;
      }
      return ret;
    }

    /// <summary>
    /// Calculate the maximum media size
    /// </summary>
    /// <param name="mediaIdentifier"></param>
    /// <returns></returns>
    public ScpMillimeterSizePlain CalculateMaximumSize(string mediaIdentifier)
    {
      ScpMillimeterSizePlain maximum = new ScpMillimeterSizePlain();
      foreach (ScpMillimeterSizePlain size in GetSizes(mediaIdentifier, ScpFeederType.Any, -1))
      {
        if (size.Width > maximum.Width)
        {
          maximum.Width = size.Width;
          maximum.Height = size.Height;
        }
      }
      if (!maximum.IsGreaterEqualZero)
      {
        maximum.Width = MaximumSize.X;
        maximum.Height = MaximumSize.Y;
      }
      return maximum;
    }

    /// <summary>
    /// Retrieves the (page) sizes -> media sizes from all feeders for the specified media identifier. If non found possible sizes are returned. If the printer doesn't support feeders the maximum is returned.
    /// </summary>
    /// <param name="mediaIdentifier"></param>
    /// <returns></returns>
    public IEnumerable<ScpMillimeterSizePlain> GetSizes(string mediaIdentifier, ScpFeederType feederType, int mediaSizeId)
    {
      IEnumerable<ScpMillimeterSizePlain> available = GetAvailableSizes(mediaIdentifier, feederType, mediaSizeId);
      if (available == null)
      {
        available = GetPossibleSizes(feederType, mediaSizeId);
      }
      if (available == null)
      {
        available = GetMaximumSizes();
      }
      return available;
    }

    public IEnumerable<ScpMillimeterSizePlain> GetAvailableSizes(string mediaIdentifier, ScpFeederType feederType, int mediaSizeId)
    {
      List<ScpMillimeterSizePlain> sizes = new List<ScpMillimeterSizePlain>();

      var selectedSizes = from availableFeeder in PrinterStateInfo.Feeders
                          where
                              availableFeeder.Installed.Installed &&
                              (feederType == ScpFeederType.Any || availableFeeder.Type == feederType) &&
                              (string.IsNullOrWhiteSpace(mediaIdentifier) || mediaIdentifier == availableFeeder.LoadedMedia.MediaIdBidi.MediaId) &&
                              availableFeeder.State.Errors == LantavoFeederState.LantavoFeederErrorsNone
                          select availableFeeder;

      foreach (LantavoFeeder feeder in selectedSizes)
      {
        LantavoMediaSizeBidi mediaSize = feeder.LoadedMedia.MediaSize;
        if (feederType == ScpFeederType.Any || mediaSizeId < 0 || mediaSizeId == mediaSize.Id)
        {
          if (mediaSize.X > 0 && mediaSize.Y > 0)
          {
            var sz = new ScpMillimeterSizePlain(mediaSize.X, mediaSize.Y, mediaSize.Id, mediaSize.DisplayName);
            sizes.Add(sz);
          }
        }
      }
      if (!sizes.Any())
      {
        return null;
      }
      return sizes;
    }

    public IEnumerable<ScpMillimeterSizePlain> GetPossibleSizes(ScpFeederType feederType, int mediaSizeId)
    {
      List<ScpMillimeterSizePlain> sizes = new List<ScpMillimeterSizePlain>();
      LantavoMediaCutType mediaCutTypeOfFeederType = FeederTypeToMediaCutType(feederType);

      var mediaSizeFilter = from availableMediaSize in PrinterStateInfo.MediaSizes.MediaSizes
                            where
                                availableMediaSize.IsFavorite &&
                                (feederType == ScpFeederType.Any || mediaSizeId < 0 || availableMediaSize.Id == mediaSizeId) &&
                                (feederType == ScpFeederType.Any || availableMediaSize.CutType == mediaCutTypeOfFeederType)
                            select availableMediaSize;

      var feederFilter = from availableFeeder in PrinterStateInfo.Feeders
                         where
                             availableFeeder.Installed.Installed &&
                             (feederType == ScpFeederType.Any || feederType == ScpFeederType.NotSpecified || availableFeeder.Type == feederType)
                         select availableFeeder;

      if (feederFilter.Any())
      {
        foreach (LantavoMediaSize mediaSize in mediaSizeFilter)
        {
          int excludedfeederCount = 0;
          foreach (LantavoFeeder availableFeeder in feederFilter)
          {
            if (availableFeeder != null && (mediaSize.ExcludedFeeders.Any(x => x == availableFeeder.Index)))
              excludedfeederCount++;
          }
          if (excludedfeederCount != feederFilter.Count())
            sizes.Add(new ScpMillimeterSizePlain(mediaSize.X, mediaSize.Y, mediaSize.Id, mediaSize.DisplayName));
        }
      }

      if (!sizes.Any())
      {
        return null;
      }
      return sizes;
    }

    private IEnumerable<ScpMillimeterSizePlain> GetMaximumSizes()
    {
      var sizes = new List<ScpMillimeterSizePlain>();
      sizes.Add(new ScpMillimeterSizePlain(MaximumSize.X, MaximumSize.Y));
      return sizes;
    }

    private static LantavoMediaCutType FeederTypeToMediaCutType(ScpFeederType feederType)
    {
      LantavoMediaCutType mediaCutTypeOfFeederType = LantavoMediaCutType.Unknown;
      switch (feederType)
      {
        case ScpFeederType.Roll:
          mediaCutTypeOfFeederType = LantavoMediaCutType.RollPaper;
          break;
        case ScpFeederType.Bin:
        case ScpFeederType.MultiLayerTray:
          mediaCutTypeOfFeederType = LantavoMediaCutType.CutPaper;
          break;
      }

      return mediaCutTypeOfFeederType;
    }
  }
}
