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
  [DataContract(Name = "LantavoOpenApiFolderInfo", Namespace = "http://tempuri.org/LantavoXml.xsd")]
  public class LantavoOpenApiFolderInfo : INotifyPropertyChanged
  {
    private uint _numberOfPrograms;

    private ObservableCollection<LantavoOpenApiFolderProgramInfoEntry> _program;

    private LantavoOpenApiFolderStatus _status;

    private LantavoUpdateMode _updateMode;

    public bool ValueEquals(LantavoOpenApiFolderInfo other)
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

      if (NumberOfPrograms != other.NumberOfPrograms)
      {
        return false;
      }

      if (!Status.ValueEquals(other.Status))
      {
        return false;
      }

      if (Program.Count != other.Program.Count)
      {
        return false;
      }

      if (UpdateMode != other.UpdateMode)
      {
        return false;
      }

      return true;
    }

    public void Merge(LantavoOpenApiFolderInfo other, LantavoUpdateMode updateMode)
    {
      if (other == null)
      {
        throw new ArgumentNullException(nameof(other));
      }

      EnsureCollectionPropertiesCreated();
      if (UpdateMode == updateMode)
      {
        NumberOfPrograms = other.NumberOfPrograms;
        Status.Merge(other.Status);

        // Delete and copy existing programs when this is not the same object as other for cloned collections
        if (!ReferenceEquals(this, other))
        {
          Program.Clear();
          foreach (var programEntry in other.Program)
          {
            Program.Add(programEntry);
          }
        }
      }
    }

    public void ResetContent(LantavoUpdateMode updateMode)
    {
      EnsureCollectionPropertiesCreated();
      if (UpdateMode == updateMode)
      {
        NumberOfPrograms = 0;
        Status?.ResetContent();
        Program.Clear();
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
      if (Program == null)
      {
        Program = new ObservableCollection<LantavoOpenApiFolderProgramInfoEntry>();
      }
    }

    public LantavoOpenApiFolderInfo()
    {
      _status = new LantavoOpenApiFolderStatus();
      _numberOfPrograms = 0;
    }

    [DefaultValue(typeof(uint), "0")]
    [DataMember]
    public uint NumberOfPrograms
    {
      get => _numberOfPrograms;
      set
      {
        if (!_numberOfPrograms.Equals(value))
        {
          _numberOfPrograms = value;
          OnPropertyChanged("NumberOfPrograms");
        }
      }
    }

    [XmlElement("Program")]
    [DataMember]
    public ObservableCollection<LantavoOpenApiFolderProgramInfoEntry> Program
    {
      get => _program;
      set
      {
        if (ReferenceEquals(_program, value))
        {
          return;
        }
        if ((_program == null) || (!_program.Equals(value)))
        {
          _program = value;
          OnPropertyChanged("Program");
        }
      }
    }

    [DataMember]
    public LantavoOpenApiFolderStatus Status
    {
      get => _status;
      set
      {
        if (ReferenceEquals(_status, value))
        {
          return;
        }
        if ((_status == null) || (!_status.Equals(value)))
        {
          _status = value;
          OnPropertyChanged("Status");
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
