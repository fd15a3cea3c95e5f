/*
 * Holds the print workflow's settings as a data contract with change notification: separator sheet
 * content and size, delay between sets and roll width tolerance. Each property raises
 * PropertyChanged only when a new value differs from the stored one. SetDefaultValues supplies the
 * defaults but runs only through the OnDeserializing hook. With no constructor, a newly created
 * instance keeps zero values and default separator fields until Merge or the setters fill it.
 * Merge copies all six properties through the setters.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;

namespace De.Lantavo.Common
{
    /// <summary>
    /// Each property pairs a name constant with a backing field. Keep the constant equal to the
    /// property name, since listeners read it from PropertyChangedEventArgs.
    /// </summary>
    [DataContract]
    public class LantavoWorkflowSetting : INotifyPropertyChanged
    {
        public const string DelayBetweenSetsPropertyName = "DelayBetweenSets";
        private TimeSpan _delayBetweenSets;
        [DataMember]
        public TimeSpan DelayBetweenSets
        {
            get { return _delayBetweenSets; }
            set
            {
                if (value != _delayBetweenSets)
                {
                    _delayBetweenSets = value;
                    OnPropertyChanged(DelayBetweenSetsPropertyName);
                }
            }
        }

        public const string PrintSetSeparatorFieldsPropertyName = "PrintSetSeparatorFields";
        /// <summary>
        /// LantavoSeparatorFields values are combined with bitwise OR, so this holds a set of
        /// fields. The setter treats any differing combination as a change.
        /// </summary>
        private LantavoSeparatorFields _printSetSeparatorFields;
        [DataMember]
        public LantavoSeparatorFields PrintSetSeparatorFields
        {
            get { return _printSetSeparatorFields; }
            set
            {
                if (value != _printSetSeparatorFields)
                {
                    _printSetSeparatorFields = value;
                    OnPropertyChanged(PrintSetSeparatorFieldsPropertyName);
                }
            }
        }

        public const string PrintJobSeparatorFieldsPropertyName = "PrintJobSeparatorFields";
        private LantavoSeparatorFields _printJobSeparatorFields;
        [DataMember]
        public LantavoSeparatorFields PrintJobSeparatorFields
        {
            get { return _printJobSeparatorFields; }
            set
            {
                if (value != _printJobSeparatorFields)
                {
                    _printJobSeparatorFields = value;
                    OnPropertyChanged(PrintJobSeparatorFieldsPropertyName);
                }
            }
        }

        public const string RollWidthTolerancePropertyName = "RollWidthTolerance";
        private Double _rollWidthTolerance;
        [DataMember]
        public Double RollWidthTolerance
        {
            get { return _rollWidthTolerance; }
            set
            {
                // Doubles compare exactly here, so 7 and 7.0000001 count as different. NaN never
                // equals itself, so assigning NaN raises the event every time.
                if (value != _rollWidthTolerance)
                {
                    _rollWidthTolerance = value;
                    OnPropertyChanged(RollWidthTolerancePropertyName);
                }
            }
        }

        /// <summary>
        /// Die kürzeste Länge eines Separatorzettels bzw. die minimale Länge im variablen Modus.
        /// </summary>
        public const Double MinimumSeparatorSheetHeight = 0;

        /// <summary>
        /// Die längste Länge eines Separatorzettels bzw. die maximale Länge im variablen Modus.
        /// </summary>
        public const Double MaximumSeparatorSheetHeight = 1000;

        /// <summary>
        /// The setter accepts any value; MinimumSeparatorSheetHeight and
        /// MaximumSeparatorSheetHeight are not applied here.
        /// </summary>
        public const string SeparatorSheetHeightPropertyName = "SeparatorSheetHeight";
        private Double _separatorSheetHeight;
        [DataMember(IsRequired = false)]
        public Double SeparatorSheetHeight
        {
            get { return _separatorSheetHeight; }
            set
            {
                if (value != _separatorSheetHeight)
                {
                    _separatorSheetHeight = value;
                    OnPropertyChanged(SeparatorSheetHeightPropertyName);
                }
            }
        }

        public const string SeparatorSheetHeightModePropertyName = "SeparatorSheetHeightMode";
        private LantavoSeparatorSheetHeightMode _separatorSheetHeightMode;
        /// <summary>
        /// Bestimmt ob der Separatorzettel die fest eingestellte Länge haben soll oder ob
        /// er auf den Rand des Jobs hin zu schneiden ist.
        /// </summary>
        [DataMember(IsRequired = false)]
        public LantavoSeparatorSheetHeightMode SeparatorSheetHeightMode
        {
            get { return _separatorSheetHeightMode; }
            set
            {
                if (value != _separatorSheetHeightMode)
                {
                    _separatorSheetHeightMode = value;
                    OnPropertyChanged(SeparatorSheetHeightModePropertyName);
                }
            }
        }

        #region Public Methods
        /// <summary>
        /// Copies all property values from the passed LantavoWorkflowSetting to this object.
        /// </summary>
        /// <param name="other">The LantavoWorkflowSetting instance where the property values come from</param>
        public void Merge(LantavoWorkflowSetting other)
        {
            // A null argument throws before anything is copied.
            if (other == null)
            {
                throw new ArgumentNullException("other");
            }
            // Each assignment raises its own event at once, in this order. A handler that runs
            // mid-merge may see DelayBetweenSets already copied while the separator values are
            // still old.
            DelayBetweenSets = other.DelayBetweenSets;
            PrintSetSeparatorFields = other.PrintSetSeparatorFields;
            PrintJobSeparatorFields = other.PrintJobSeparatorFields;
            RollWidthTolerance = other.RollWidthTolerance;
            SeparatorSheetHeight = other.SeparatorSheetHeight;
            SeparatorSheetHeightMode = other.SeparatorSheetHeightMode;
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Default Werte für nachträglich hinzugefügte Eigenschaften.
        /// </summary>
        [OnDeserializing]
        private void SetDefaultValues(StreamingContext c)
        {
            // DataContractSerializer does not run constructors, so this hook supplies the
            // defaults. It runs before members are read, so every member present in the data
            // overwrites these defaults and only absent ones keep them.
            SetDefaultValues();
        }

        private void SetDefaultValues()
        {
            // 210 lies within the range from MinimumSeparatorSheetHeight 0 to
            // MaximumSeparatorSheetHeight 1000.
            SeparatorSheetHeight = 210;
            SeparatorSheetHeightMode = LantavoSeparatorSheetHeightMode.Fixed;
            // new TimeSpan() is zero, so by default there is no delay between sets.
            DelayBetweenSets = new TimeSpan();
            PrintSetSeparatorFields = LantavoSeparatorFields.JobNumber |
                                      LantavoSeparatorFields.UserName |
                                      LantavoSeparatorFields.FileName |
                                      LantavoSeparatorFields.TotalOutput;
            // Job separators get SetNumber on top of the four fields the set separators show.
            PrintJobSeparatorFields = LantavoSeparatorFields.SetNumber |
                                      LantavoSeparatorFields.JobNumber |
                                      LantavoSeparatorFields.UserName |
                                      LantavoSeparatorFields.FileName |
                                      LantavoSeparatorFields.TotalOutput;
            RollWidthTolerance = 7;
        }
        #endregion

        #region INotifyPropertyChanged Members
        /// <summary>
        /// Event that is raised when the property of the object have changed
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the <code>PropertyChanged</code> event
        /// </summary>
        /// <param name="e">PropertyChangedEventArgs</param>
        protected void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            // Both overloads hand PropertyChanged, this object and the args to
            // LantavoNewToolsPortable.Raise. The string form only wraps the name in
            // PropertyChangedEventArgs.
            LantavoNewToolsPortable.Raise(PropertyChanged, this, e);
        }

        /// <summary>
        /// Raises the <code>PropertyChanged</code> event
        /// </summary>
        protected void OnPropertyChanged(string propertyName)
        {
            LantavoNewToolsPortable.Raise(PropertyChanged, this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }
}
