using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace De.Lantavo.Common.Model
{
    /// <summary>
    /// The file format the system writes its output (e.g. scans) in. The setter raises
    /// PropertyChanged only on a real change; Merge goes through the setter.
    /// </summary>
    [DataContract]
    public class LantavoFileFormatSetting : INotifyPropertyChanged
    {
        public const string OutputFormatPropertyName = "OutputFormat";

        private ScpImageDataOutputFormat _outputFormat;

        public event PropertyChangedEventHandler PropertyChanged;

        public LantavoFileFormatSetting()
        {
            _outputFormat = ScpImageDataOutputFormat.Undefined;
        }

        /// <summary>
        /// Gets or sets the output file format.
        /// </summary>
        [DataMember]
        public ScpImageDataOutputFormat OutputFormat
        {
            get { return _outputFormat; }
            set
            {
                if (value == _outputFormat) return;
                _outputFormat = value;
                OnPropertyChanged(OutputFormatPropertyName);
            }
        }

        /// <summary>
        /// Copies all values of another instance into this instance.
        /// </summary>
        /// <exception cref="ArgumentNullException"><paramref name="other"/> is <c>null</c>.</exception>
        public void Merge(LantavoFileFormatSetting other)
        {
            if (other == null)
            {
                throw new ArgumentNullException(nameof(other));
            }
            OutputFormat = other.OutputFormat;
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            LantavoNewToolsPortable.Raise(PropertyChanged, this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
