using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace De.Lantavo.Common.Model
{
    // AREA-TODO: fields and Merge (issue 7).
    [DataContract]
    public class LantavoSmtpSetting : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public void Merge(LantavoSmtpSetting other)
        {
            if (other == null)
            {
                throw new ArgumentNullException(nameof(other));
            }
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
