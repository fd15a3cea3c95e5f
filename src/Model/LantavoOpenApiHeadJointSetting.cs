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
  [DataContract(Name = "LantavoOpenApiHeadJointSetting", Namespace = "http://tempuri.org/LantavoXml.xsd")]
  public class LantavoOpenApiHeadJointSetting : INotifyPropertyChanged
  {
    private int _left;

    private int _right;

    private LantavoColorantColor _color;

    public bool ValueEquals(LantavoOpenApiHeadJointSetting other)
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

      if (Left != other.Left)
      {
        return false;
      }

      if (Right != other.Right)
      {
        return false;
      }

      if (Color != other.Color)
      {
        return false;
      }

      return true;
    }

    public void Merge(LantavoOpenApiHeadJointSetting other)
    {
      if (other == null)
      {
        throw new ArgumentNullException(nameof(other));
      }

      Left = other.Left;
      Right = other.Right;
      Color = other.Color;
    }

    public void ResetContent()
    {
      Left = 0;
      Right = 0;
      Color = LantavoColorantColor.Black;
    }

    public LantavoOpenApiHeadJointSetting()
    {
      _left = 0;
      _right = 0;
      _color = LantavoColorantColor.Black;
    }

    [DataMember]
    public int Left
    {
      get => _left;
      set
      {
        if (!_left.Equals(value))
        {
          _left = value;
          OnPropertyChanged("Left");
        }
      }
    }

    [DataMember]
    public int Right
    {
      get => _right;
      set
      {
        if (!_right.Equals(value))
        {
          _right = value;
          OnPropertyChanged("Right");
        }
      }
    }

    [DataMember]
    public LantavoColorantColor Color
    {
      get => _color;
      set
      {
        if (!_color.Equals(value))
        {
          _color = value;
          OnPropertyChanged("Color");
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
