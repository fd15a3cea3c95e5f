#pragma warning disable CA1305 // Specify IFormatProvider
using System;
using System.CodeDom.Compiler;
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
  [DataContract(Name = "LantavoOpenApiFolderStatus", Namespace = "http://tempuri.org/LantavoXml.xsd")]
  public class LantavoOpenApiFolderStatus : INotifyPropertyChanged
  {
    private LantavoOpenApiFolderOnline _online;

    private LantavoOpenApiFolderFull _full;

    private LantavoOpenApiFolderEmpty _empty;

    private short _errorCode1;

    private short _errorCode2;

    private LantavoOpenApiFolderComponent _errorCode3;

    public bool ValueEquals(LantavoOpenApiFolderStatus other)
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

      if (Empty != other.Empty)
      {
        return false;
      }

      if (Online != other.Online)
      {
        return false;
      }

      if (Full != other.Full)
      {
        return false;
      }

      if (ErrorCode1 != other.ErrorCode1)
      {
        return false;
      }

      if (ErrorCode2 != other.ErrorCode2)
      {
        return false;
      }

      if (ErrorCode3 != other.ErrorCode3)
      {
        return false;
      }

      return true;
    }

    public void Merge(LantavoOpenApiFolderStatus other)
    {
      if (other == null)
      {
        throw new ArgumentNullException(nameof(other));
      }

      Full = other.Full;
      Empty = other.Empty;
      Online = other.Online;
      ErrorCode1 = other.ErrorCode1;
      ErrorCode2 = other.ErrorCode2;
      ErrorCode3 = other.ErrorCode3;
    }

    public void ResetContent()
    {
      Full = LantavoOpenApiFolderFull.Off;
      Online = LantavoOpenApiFolderOnline.Off;
      Empty = LantavoOpenApiFolderEmpty.Off;
      ErrorCode1 = 0;
      ErrorCode2 = 0;
      ErrorCode3 = LantavoOpenApiFolderComponent.None;
    }

    public LantavoOpenApiFolderStatus()
    {
      _errorCode1 = 0;
      _errorCode2 = 0;
      _errorCode3 = LantavoOpenApiFolderComponent.None;
    }

    [DataMember]
    public LantavoOpenApiFolderOnline Online
    {
      get => _online;
      set
      {
        if (!_online.Equals(value))
        {
          _online = value;
          OnPropertyChanged("Online");
        }
      }
    }

    [DataMember]
    public LantavoOpenApiFolderFull Full
    {
      get => _full;
      set
      {
        if (!_full.Equals(value))
        {
          _full = value;
          OnPropertyChanged("Full");
        }
      }
    }

    [DataMember]
    public LantavoOpenApiFolderEmpty Empty
    {
      get => _empty;
      set
      {
        if (!_empty.Equals(value))
        {
          _empty = value;
          OnPropertyChanged("Empty");
        }
      }
    }

    [DataMember]
    public short ErrorCode1
    {
      get => _errorCode1;
      set
      {
        if (!_errorCode1.Equals(value))
        {
          _errorCode1 = value;
          OnPropertyChanged("ErrorCode1");
        }
      }
    }

    [DataMember]
    public short ErrorCode2
    {
      get => _errorCode2;
      set
      {
        if (!_errorCode2.Equals(value))
        {
          _errorCode2 = value;
          OnPropertyChanged("ErrorCode2");
        }
      }
    }

    [DataMember]
    public LantavoOpenApiFolderComponent ErrorCode3
    {
      get => _errorCode3;
      set
      {
        if (!_errorCode3.Equals(value))
        {
          _errorCode3 = value;
          OnPropertyChanged("ErrorCode3");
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
