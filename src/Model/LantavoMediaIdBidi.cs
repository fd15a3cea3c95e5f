using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace De.Lantavo.Common.Model {
  [Serializable]
  [GeneratedCode("System.Xml", "4.7.3190.0")]
  [DebuggerStepThrough]
  [DesignerCategory("code")]
  [XmlType(Namespace = "http://tempuri.org/LantavoXml.xsd")]
  [DataContract(Name = "LantavoMediaIdBidi", Namespace = "http://tempuri.org/LantavoXml.xsd")]
  public class LantavoMediaIdBidi : INotifyPropertyChanged {
    public const string MediaIdPropertyName = "MediaId";
    public const string UpdateModePropertyName = "UpdateMode";

    public const string InvalidMediaId = "-1";

    private string _mediaId;
    private LantavoUpdateMode _updateMode;

    public LantavoMediaIdBidi() {
      _updateMode = LantavoUpdateMode.Manual;
    }

    [DataMember]
    public string MediaId {
      get => _mediaId;
      set {
        if (_mediaId == value) {
          return;
        }
        if (_mediaId == null || !_mediaId.Equals(value)) {
          _mediaId = value;
          OnPropertyChanged(MediaIdPropertyName);
        }
      }
    }

    [XmlAttribute]
    [DefaultValue(LantavoUpdateMode.Manual)]
    [DataMember]
    public LantavoUpdateMode UpdateMode {
      get => _updateMode;
      set {
        if (!_updateMode.Equals(value)) {
          _updateMode = value;
          OnPropertyChanged(UpdateModePropertyName);
        }
      }
    }

    public event PropertyChangedEventHandler PropertyChanged;

    public virtual void OnPropertyChanged(string propertyName) {
      PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    public bool ValueEquals(LantavoMediaIdBidi other) {
      if (other == null) {
        return false;
      }

      if (ReferenceEquals(this, other)) {
        return true;
      }

      if (GetType() != other.GetType()) {
        return false;
      }

      if (MediaId != other.MediaId) {
        return false;
      }

      if (UpdateMode != other.UpdateMode) {
        return false;
      }

      return true;
    }

    public void Merge(LantavoMediaIdBidi other, LantavoUpdateMode updateMode) {
      if (other == null) {
        throw new ArgumentNullException(nameof(other));
      }

      if (UpdateMode == updateMode) {
        MediaId = other.MediaId;
      }
    }

    public void ResetContent(LantavoUpdateMode updateMode) {
      if (UpdateMode == updateMode) {
        MediaId = InvalidMediaId;
      }
    }
  }
}
