using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace De.Lantavo.Common.Model
{
  /// <remarks/>
  [Serializable]
  [GeneratedCode("System.Xml", "4.7.3190.0")]
  [DebuggerStepThrough]
  [DesignerCategory("code")]
  [XmlType(Namespace = "http://tempuri.org/ScpXml.xsd")]
  [DataContract(Namespace = "http://tempuri.org/ScpXml.xsd", Name = "ScpPrinterStateBidi")]
  public class ScpPrinterStateBidi : INotifyPropertyChanged
  {
    public ScpPrinterStateBidi()
    {
      _updateMode = LantavoUpdateMode.Bidi;
    }

    /// <remarks/>
    [DataMember]
    public ScpPrinterErrors Errors
    {
      get
      {
        return _errors;
      }
      set
      {
        if (!_errors.Equals(value))
        {
          _errors = value;
          OnPropertyChanged(ErrorsPropertyName);
        }
      }
    }

    /// <remarks/>
    [DataMember]
    public ScpPrinterWarnings Warnings
    {
      get
      {
        return _warnings;
      }
      set
      {
        if (!_warnings.Equals(value))
        {
          _warnings = value;
          OnPropertyChanged(WarningsPropertyName);
        }
      }
    }

    /// <remarks/>
    [DataMember]
    public ScpPrinterActivities Activities
    {
      get
      {
        return _activities;
      }
      set
      {
        if (!_activities.Equals(value))
        {
          _activities = value;
          OnPropertyChanged(ActivitiesPropertyName);
        }
      }
    }

    /// <remarks/>
    [DataMember]
    public string DisplayText
    {
      get
      {
        return _displayText;
      }
      set
      {
        if (ReferenceEquals(_displayText, value))
          return;
        if (_displayText == null || !_displayText.Equals(value))
        {
          _displayText = value;
          OnPropertyChanged(nameof(DisplayText));
        }
      }
    }

    /// <remarks/>
    [XmlAttribute]
    [DefaultValue(LantavoUpdateMode.Bidi)]
    [DataMember]
    public LantavoUpdateMode UpdateMode
    {
      get
      {
        return _updateMode;
      }
      set
      {
        if (!_updateMode.Equals(value))
        {
          _updateMode = value;
          OnPropertyChanged(nameof(UpdateMode));
        }
      }
    }

    /// <summary>
    /// PropertyChanged eventhandler
    /// </summary>
    public event PropertyChangedEventHandler PropertyChanged;


    /// <summary>
    /// This is called whenever a property has changed.
    /// </summary>
    /// <param name="propertyName" >The name of the changed property</param>
    public virtual void OnPropertyChanged(string propertyName)
    {
      PropertyChangedEventHandler eh = PropertyChanged;

      if (eh == null) return;
      eh(this, new PropertyChangedEventArgs(propertyName));
    }
    public const ScpPrinterErrors ScpPrinterErrorsNone = 0;
    public const ScpPrinterWarnings ScpPrinterWarningsNone = 0;
    public const ScpPrinterActivities ScpPrinterActivitiesNone = 0;
    public const string ErrorsPropertyName = "Errors";
    public const string WarningsPropertyName = "Warnings";
    public const string ActivitiesPropertyName = "Activities";

    private ScpPrinterErrors _errors;
    private ScpPrinterWarnings _warnings;
    private ScpPrinterActivities _activities;
    private string _displayText;
    private LantavoUpdateMode _updateMode;

    /// <summary>
    /// Determines whether the specified type is equal to the current instance.
    /// </summary>
    /// <return>
    /// True if the specified Type is equal to the current instance; otherwise, false.
    /// </return>
    /// <param name="other">The type to compare with the current instance. </param>
    public bool ValueEquals(ScpPrinterStateBidi other)
    {
      if (other == null)
        return false;
      if (ReferenceEquals(this, other))
        return true;
      if (GetType() != other.GetType())
        return false;
      if (!(Activities == other.Activities))
      {
        return false;
      }
      if (!(Errors == other.Errors))
      {
        return false;
      }
      if (!(Warnings == other.Warnings))
      {
        return false;
      }
      if (!string.Equals(DisplayText, other.DisplayText, StringComparison.Ordinal))
      {
        return false;
      }
      if (!(UpdateMode == other.UpdateMode))
      {
        return false;
      }
      return true;
    }

    /// <summary>
    /// Merges another class (only if the update mode is the same).
    /// </summary>
    /// <param name="other">The other class.</param>
    /// <param name="updateMode">The update mode.</param>
    public void Merge(ScpPrinterStateBidi other, LantavoUpdateMode updateMode)
    {
      if (other == null)
        throw new ArgumentNullException(nameof(other));

      if (UpdateMode == updateMode)
      {
        if (Activities != other.Activities)
          LantavoTracer.TraceInfo("Merging printer state Activities {0} -> {1}", Activities, other.Activities);
        Activities = other.Activities;

        if(DisplayText != other.DisplayText)
          LantavoTracer.TraceInfo("Merging printer state DisplayText {0} -> {1}", DisplayText, other.DisplayText);
        DisplayText = other.DisplayText;

        if (Errors != other.Errors)
          LantavoTracer.TraceInfo("Merging printer state errors {0} -> {1}", Errors, other.Errors);
        Errors = other.Errors;

        if (Warnings != other.Warnings)
          LantavoTracer.TraceInfo("Merging printer state Warnings {0} -> {1}", Warnings, other.Warnings);
        Warnings = other.Warnings;
      }

    }
    /// <summary>
    /// Resets all content (only if the update mode is the same).
    /// </summary>
    /// <param name="updateMode">The update mode.</param>
    public void ResetContent(LantavoUpdateMode updateMode)
    {
      if(UpdateMode == updateMode)
      {
        Activities = ScpPrinterActivitiesNone;
        DisplayText = string.Empty;
        Errors = ScpPrinterErrorsNone;
        Warnings = ScpPrinterWarningsNone;
      }
    }
  }
}
