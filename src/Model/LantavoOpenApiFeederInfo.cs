#pragma warning disable CA1305 // Specify IFormatProvider
using System;
using System.CodeDom.Compiler;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace De.Lantavo.Common.Model
{
  [GeneratedCode("System.Xml", "4.7.3190.0")]
  [Serializable]
  [DebuggerStepThrough]
  [DesignerCategory("code")]
  [XmlType(Namespace = "http://tempuri.org/LantavoXml.xsd")]
  [XmlRoot(Namespace = "http://tempuri.org/LantavoXml.xsd", IsNullable = true)]
  [DataContract(Name = "LantavoOpenApiFeederInfo", Namespace = "http://tempuri.org/LantavoXml.xsd")]
  public class LantavoOpenApiFeederInfo : INotifyPropertyChanged
  {

    private ObservableCollection<LantavoOpenApiFeederInfoEntry> _feeder;

    private LantavoUpdateMode _updateMode;

    public bool ValueEquals(LantavoOpenApiFeederInfo other)
    {
      if (other == null)
      {
        return false;
      }

      if (ReferenceEquals(this, other))
      {
        return true;
      }

      if (GetType() != other.GetType())
      {
        return false;
      }

      if (Feeder.Count != other.Feeder.Count)
      {
        return false;
      }

      if (UpdateMode != other.UpdateMode)
      {
        return false;
      }

      return true;
    }

    public void Merge(LantavoOpenApiFeederInfo other, LantavoUpdateMode updateMode)
    {
      if (other == null)
      {
        throw new ArgumentNullException(nameof(other));
      }

      EnsureCollectionPropertiesCreated();
      if (ReferenceEquals(this, other))
      {
        return;
      }

      if (UpdateMode == updateMode)
      {
        // Delete and copy existing entries to ensure correct merge result for cloned collections

        Feeder.Clear();

        foreach (var feederEntry in other.Feeder)
        {
          Feeder.Add(
            new LantavoOpenApiFeederInfoEntry()
            {
              Deck = feederEntry.Deck,
              Index = feederEntry.Index,
            });
        }
      }
    }

    public void ResetContent(LantavoUpdateMode updateMode)
    {
      EnsureCollectionPropertiesCreated();
      if (UpdateMode == updateMode)
      {
        Feeder.Clear();
      }
    }

    // Auch beim Deserialisieren müssen alle Collection-Properties mit Instanzen belegt werden
    // damit "Merge" nicht da auf musss > "NullReferenceException"
    [OnDeserialized]
    public void OnDeserializedMethod(StreamingContext context)
    {
      EnsureCollectionPropertiesCreated();
    }

    public void EnsureCollectionPropertiesCreated()
    {
      if (Feeder == null)
      {
        Feeder = new ObservableCollection<LantavoOpenApiFeederInfoEntry>();
      }
    }

    [XmlElement("Feeder")]
    [DataMember]
    public ObservableCollection<LantavoOpenApiFeederInfoEntry> Feeder
    {
      get => _feeder;
      set
      {
        if (ReferenceEquals(_feeder, value))
        {
          return;
        }
        if ((_feeder == null) || (!_feeder.Equals(value)))
        {
          _feeder = value;
          OnPropertyChanged("Feeder");
        }
      }
    }

    [XmlAttribute]
    [DataMember]
    public LantavoUpdateMode UpdateMode
    {
      get => _updateMode;
      set
      {
        if (!_updateMode.Equals(value))
        {
          _updateMode = value;
          OnPropertyChanged("UpdateMode");
        }
      }
    }

    public event PropertyChangedEventHandler PropertyChanged;

    public virtual void OnPropertyChanged(string propertyName)
    {
      PropertyChangedEventHandler eh = PropertyChanged;
      if (eh != null)
      {
        eh(this, new PropertyChangedEventArgs(propertyName));
      }
    }
  }
}
#pragma warning restore CA1305 // Specify IFormatProvider
