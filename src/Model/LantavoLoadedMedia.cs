using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using static De.Lantavo.Common.LantavoNewToolsPortable;

namespace De.Lantavo.Common.Model {
  [Serializable]
  [GeneratedCode("System.Xml", "4.7.3190.0")]
  [DebuggerStepThrough]
  [DesignerCategory("code")]
  [XmlType(Namespace = "http://tempuri.org/LantavoXml.xsd")]
  [DataContract(Name = "LantavoLoadedMedia", Namespace = "http://tempuri.org/LantavoXml.xsd")]
  public class LantavoLoadedMedia : INotifyPropertyChanged {
    private const double SizeMatchThreshold = 2.0;

    private LantavoMediaSizeBidi _mediaSize;
    private LantavoRemainingPaperBidi _remainingPaper;
    private LantavoMediaIdBidi _mediaIdBidi;
    private LantavoMediaTypeBidi _mediaTypeBidi;

    public LantavoLoadedMedia() {
      _mediaTypeBidi = new LantavoMediaTypeBidi();
      _mediaIdBidi = new LantavoMediaIdBidi();
      _remainingPaper = new LantavoRemainingPaperBidi();
      _mediaSize = new LantavoMediaSizeBidi();
    }

    [DataMember]
    public LantavoMediaSizeBidi MediaSize {
      get => _mediaSize;
      set {
        if (ReferenceEquals(_mediaSize, value)) {
          return;
        }
        if (_mediaSize == null || !_mediaSize.Equals(value)) {
          _mediaSize = value;
          OnPropertyChanged("MediaSize");
        }
      }
    }

    [DataMember]
    public LantavoRemainingPaperBidi RemainingPaper {
      get => _remainingPaper;
      set {
        if (ReferenceEquals(_remainingPaper, value)) {
          return;
        }
        if (_remainingPaper == null || !_remainingPaper.Equals(value)) {
          _remainingPaper = value;
          OnPropertyChanged("RemainingPaper");
        }
      }
    }

    [DataMember]
    public LantavoMediaIdBidi MediaIdBidi {
      get => _mediaIdBidi;
      set {
        if (ReferenceEquals(_mediaIdBidi, value)) {
          return;
        }
        if (_mediaIdBidi == null || !_mediaIdBidi.Equals(value)) {
          _mediaIdBidi = value;
          OnPropertyChanged("MediaIdBidi");
        }
      }
    }

    [DataMember]
    public LantavoMediaTypeBidi MediaTypeBidi {
      get => _mediaTypeBidi;
      set {
        if (ReferenceEquals(_mediaTypeBidi, value)) {
          return;
        }
        if (_mediaTypeBidi == null || !_mediaTypeBidi.Equals(value)) {
          _mediaTypeBidi = value;
          OnPropertyChanged("MediaTypeBidi");
        }
      }
    }

    public event PropertyChangedEventHandler PropertyChanged;

    public virtual void OnPropertyChanged(string propertyName) {
      PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    public bool ValueEquals(LantavoLoadedMedia other) {
      if (other == null) {
        return false;
      }

      if (ReferenceEquals(this, other)) {
        return true;
      }

      if (GetType() != other.GetType()) {
        return false;
      }

      if (!MediaIdBidi.ValueEquals(other.MediaIdBidi)) {
        return false;
      }

      if (!MediaTypeBidi.ValueEquals(other.MediaTypeBidi)) {
        return false;
      }

      if (!RemainingPaper.ValueEquals(other.RemainingPaper)) {
        return false;
      }

      if (!MediaSize.ValueEquals(other.MediaSize)) {
        return false;
      }

      return true;
    }

    public void Merge(LantavoLoadedMedia other, LantavoUpdateMode updateMode) {
      if (other == null) {
        throw new ArgumentNullException(nameof(other));
      }

      MediaIdBidi.Merge(other.MediaIdBidi, updateMode);
      MediaTypeBidi.Merge(other.MediaTypeBidi, updateMode);
      RemainingPaper.Merge(other.RemainingPaper, updateMode);
      MediaSize.Merge(other.MediaSize, updateMode);
    }

    public void MatchMediaSize(LantavoMediaSizeList mediaSizes) {
      if (mediaSizes == null) {
        throw new ArgumentNullException(nameof(mediaSizes));
      }

      //match to set
      var matching = mediaSizes.MediaSizes.FirstOrDefault(x =>
        x.CutType == MediaSize.CutType && x.X.AlmostEquals(MediaSize.X, SizeMatchThreshold)
                                       && (x.Y.AlmostEquals(MediaSize.Y, SizeMatchThreshold) || x.Y >= 99999));

      if (matching == null) {
        MediaSize.Id = -1;
        MediaSize.DisplayName = string.Empty;
        return;
      }

      MediaSize.Id = matching.Id;
      MediaSize.DisplayName = matching.DisplayName;
    }

    public void ResetContent(LantavoUpdateMode updateMode) {
      MediaIdBidi?.ResetContent(updateMode);
      MediaTypeBidi?.ResetContent(updateMode);
      RemainingPaper?.ResetContent(updateMode);
      MediaSize?.ResetContent(updateMode);
    }

    public override string ToString() {
      return $"MediaSize=({(MediaSize != null ? MediaSize.ToString() : "<n.a.>")}), RemainingPaper=({(RemainingPaper != null ? RemainingPaper.ToString() : "<n.a.>")})";
    }
  }
}
