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
  [DataContract(Name = "LantavoOpenApiCounters", Namespace = "http://tempuri.org/LantavoXml.xsd")]
  public class LantavoOpenApiCounters : INotifyPropertyChanged
  {
    public const LantavoOpenApiCapableCounter SupportedCountersNone = LantavoOpenApiCapableCounter.None;

    public const string TotalCounterPropertyName = "TotalCounter";
    public const string SupportedCountersPropertyName = "SupportedCounters";

    private LantavoOpenApiCapableCounter _supportedCounters;

    private long _totalCounter;

    private LantavoOpenApiCounter _counterA;

    private LantavoOpenApiCounter _counterB;

    private LantavoOpenApiCounter _counterC;

    private LantavoOpenApiCounter _counterD;

    private LantavoOpenApiCounter _counterE;

    private LantavoOpenApiCounter _counterF;

    private LantavoOpenApiCounter _counterG;

    private ObservableCollection<LantavoOpenApiPreventiveMaintenanceCounter> _preventiveMaintenance;

    private LantavoUpdateMode _updateMode;

    public bool ValueEquals(LantavoOpenApiCounters other)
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

      if (SupportedCounters != other.SupportedCounters)
      {
        return false;
      }

      if (TotalCounter != other.TotalCounter)
      {
        return false;
      }

      if (!CounterValueEquals(CounterA, other.CounterA))
      {
        return false;
      }

      if (!CounterValueEquals(CounterB, other.CounterB))
      {
        return false;
      }

      if (!CounterValueEquals(CounterC, other.CounterC))
      {
        return false;
      }

      if (!CounterValueEquals(CounterD, other.CounterD))
      {
        return false;
      }

      if (!CounterValueEquals(CounterE, other.CounterE))
      {
        return false;
      }

      if (!CounterValueEquals(CounterF, other.CounterF))
      {
        return false;
      }

      if (!CounterValueEquals(CounterG, other.CounterG))
      {
        return false;
      }

      if (((PreventiveMaintenance == null) != (other.PreventiveMaintenance == null)) ||
          ((PreventiveMaintenance != null) && (PreventiveMaintenance.Count != other.PreventiveMaintenance.Count)))
      {
        return false;
      }

      for (int i = 0; i < (PreventiveMaintenance?.Count ?? 0); i++)
      {
        if (!PreventiveMaintenance[i].ValueEquals(other.PreventiveMaintenance[i]))
        {
          return false;
        }
      }

      if (UpdateMode != other.UpdateMode)
      {
        return false;
      }

      return true;
    }

    private static bool CounterValueEquals(LantavoOpenApiCounter counter, LantavoOpenApiCounter otherCounter)
    {
      if ((counter == null) || (otherCounter == null))
      {
        return ReferenceEquals(counter, otherCounter);
      }

      return counter.ValueEquals(otherCounter);
    }

    public void Merge(LantavoOpenApiCounters other, LantavoUpdateMode updateMode)
    {
      if (other == null)
      {
        throw new ArgumentNullException(nameof(other));
      }

      if ((UpdateMode == updateMode) && !ReferenceEquals(this, other))
      {
        if (other.CounterA != null)
        {
          if (CounterA == null)
          {
            CounterA = new LantavoOpenApiCounter();
          }

          CounterA.Merge(other.CounterA);
        }

        if (other.CounterB != null)
        {
          if (CounterB == null)
          {
            CounterB = new LantavoOpenApiCounter();
          }

          CounterB.Merge(other.CounterB);
        }

        if (other.CounterC != null)
        {
          if (CounterC == null)
          {
            CounterC = new LantavoOpenApiCounter();
          }

          CounterC.Merge(other.CounterC);
        }

        if (other.CounterD != null)
        {
          if (CounterD == null)
          {
            CounterD = new LantavoOpenApiCounter();
          }

          CounterD.Merge(other.CounterD);
        }

        if (other.CounterE != null)
        {
          if (CounterE == null)
          {
            CounterE = new LantavoOpenApiCounter();
          }

          CounterE.Merge(other.CounterE);
        }

        if (other.CounterF != null)
        {
          if (CounterF == null)
          {
            CounterF = new LantavoOpenApiCounter();
          }

          CounterF.Merge(other.CounterF);
        }

        if (other.CounterG != null)
        {
          if (CounterG == null)
          {
            CounterG = new LantavoOpenApiCounter();
          }

          CounterG.Merge(other.CounterG);
        }

        // Entries are copied, so a later reset of other leaves these counters as they are
        if (PreventiveMaintenance == null)
        {
          PreventiveMaintenance = new ObservableCollection<LantavoOpenApiPreventiveMaintenanceCounter>();
        }

        PreventiveMaintenance.Clear();

        foreach (var counter in other.PreventiveMaintenance ?? new ObservableCollection<LantavoOpenApiPreventiveMaintenanceCounter>())
        {
          PreventiveMaintenance.Add(new LantavoOpenApiPreventiveMaintenanceCounter { Value = counter.Value, Maximum = counter.Maximum });
        }

        TotalCounter = other.TotalCounter;

        SupportedCounters = other.SupportedCounters;
      }
    }

    public void ResetContent(LantavoUpdateMode updateMode)
    {
      if (UpdateMode == updateMode)
      {
        SupportedCounters = LantavoOpenApiCapableCounter.None;

        CounterA?.ResetContent();
        CounterB?.ResetContent();
        CounterC?.ResetContent();
        CounterD?.ResetContent();
        CounterE?.ResetContent();
        CounterF?.ResetContent();
        CounterG?.ResetContent();

        TotalCounter = 0;

        if (PreventiveMaintenance != null)
        {
          foreach (var preventiveMaintenanceCounter in PreventiveMaintenance)
          {
            preventiveMaintenanceCounter.ResetContent();
          }
        }
      }
    }

    public static char CounterName(LantavoOpenApiCapableCounter counter)
    {
      return counter switch
      {
        LantavoOpenApiCapableCounter.CounterA => 'A',
        LantavoOpenApiCapableCounter.CounterB => 'B',
        LantavoOpenApiCapableCounter.CounterC => 'C',
        LantavoOpenApiCapableCounter.CounterD => 'D',
        LantavoOpenApiCapableCounter.CounterE => 'E',
        LantavoOpenApiCapableCounter.CounterF => 'F',
        LantavoOpenApiCapableCounter.CounterG => 'G',
        _ => throw new ArgumentException(LantavoNewToolsPortable.ExceptionFormat("Invalid counter identifier {0}", new object[] { counter })),
      };
    }

    public LantavoOpenApiCounter CounterByName(LantavoOpenApiCapableCounter counter)
    {
      return counter switch
      {
        LantavoOpenApiCapableCounter.CounterA => CounterA,
        LantavoOpenApiCapableCounter.CounterB => CounterB,
        LantavoOpenApiCapableCounter.CounterC => CounterC,
        LantavoOpenApiCapableCounter.CounterD => CounterD,
        LantavoOpenApiCapableCounter.CounterE => CounterE,
        LantavoOpenApiCapableCounter.CounterF => CounterF,
        LantavoOpenApiCapableCounter.CounterG => CounterG,
        _ => throw new ArgumentException(LantavoNewToolsPortable.ExceptionFormat("Invalid counter identifier {0}", new object[] { counter })),
      };
    }

    public LantavoOpenApiCounters()
    {
      _preventiveMaintenance = new ObservableCollection<LantavoOpenApiPreventiveMaintenanceCounter>();
      _counterG = new LantavoOpenApiCounter();
      _counterF = new LantavoOpenApiCounter();
      _counterE = new LantavoOpenApiCounter();
      _counterD = new LantavoOpenApiCounter();
      _counterC = new LantavoOpenApiCounter();
      _counterB = new LantavoOpenApiCounter();
      _counterA = new LantavoOpenApiCounter();
      _totalCounter = 0;
      _updateMode = LantavoUpdateMode.Bidi;
    }

    [DataMember]
    public LantavoOpenApiCapableCounter SupportedCounters
    {
      get => _supportedCounters;
      set
      {
        if (!_supportedCounters.Equals(value))
        {
          _supportedCounters = value;
          OnPropertyChanged(SupportedCountersPropertyName);
        }
      }
    }

    [DefaultValue(typeof(long), "0")]
    [DataMember]
    public long TotalCounter
    {
      get => _totalCounter;
      set
      {
        if (!_totalCounter.Equals(value))
        {
          _totalCounter = value;
          OnPropertyChanged(TotalCounterPropertyName);
        }
      }
    }

    [DataMember]
    public LantavoOpenApiCounter CounterA
    {
      get => _counterA;
      set
      {
        if (ReferenceEquals(_counterA, value))
        {
          return;
        }
        if ((_counterA == null) || (!_counterA.Equals(value)))
        {
          _counterA = value;
          OnPropertyChanged("CounterA");
        }
      }
    }

    [DataMember]
    public LantavoOpenApiCounter CounterB
    {
      get => _counterB;
      set
      {
        if (ReferenceEquals(_counterB, value))
        {
          return;
        }
        if ((_counterB == null) || (!_counterB.Equals(value)))
        {
          _counterB = value;
          OnPropertyChanged("CounterB");
        }
      }
    }

    [DataMember]
    public LantavoOpenApiCounter CounterC
    {
      get => _counterC;
      set
      {
        if (ReferenceEquals(_counterC, value))
        {
          return;
        }
        if ((_counterC == null) || (!_counterC.Equals(value)))
        {
          _counterC = value;
          OnPropertyChanged("CounterC");
        }
      }
    }

    [DataMember]
    public LantavoOpenApiCounter CounterD
    {
      get => _counterD;
      set
      {
        if (ReferenceEquals(_counterD, value))
        {
          return;
        }
        if ((_counterD == null) || (!_counterD.Equals(value)))
        {
          _counterD = value;
          OnPropertyChanged("CounterD");
        }
      }
    }

    [DataMember]
    public LantavoOpenApiCounter CounterE
    {
      get => _counterE;
      set
      {
        if (ReferenceEquals(_counterE, value))
        {
          return;
        }
        if ((_counterE == null) || (!_counterE.Equals(value)))
        {
          _counterE = value;
          OnPropertyChanged("CounterE");
        }
      }
    }

    [DataMember]
    public LantavoOpenApiCounter CounterF
    {
      get => _counterF;
      set
      {
        if (ReferenceEquals(_counterF, value))
        {
          return;
        }
        if ((_counterF == null) || (!_counterF.Equals(value)))
        {
          _counterF = value;
          OnPropertyChanged("CounterF");
        }
      }
    }

    [DataMember]
    public LantavoOpenApiCounter CounterG
    {
      get => _counterG;
      set
      {
        if (ReferenceEquals(_counterG, value))
        {
          return;
        }
        if ((_counterG == null) || (!_counterG.Equals(value)))
        {
          _counterG = value;
          OnPropertyChanged("CounterG");
        }
      }
    }

    [XmlElement("PreventiveMaintenance")]
    [DataMember]
    public ObservableCollection<LantavoOpenApiPreventiveMaintenanceCounter> PreventiveMaintenance
    {
      get => _preventiveMaintenance;
      set
      {
        if (ReferenceEquals(_preventiveMaintenance, value))
        {
          return;
        }
        if ((_preventiveMaintenance == null) || (!_preventiveMaintenance.Equals(value)))
        {
          _preventiveMaintenance = value;
          OnPropertyChanged("PreventiveMaintenance");
        }
      }
    }

    [XmlAttribute]
    [DefaultValue(LantavoUpdateMode.Bidi)]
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
