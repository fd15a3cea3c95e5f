/*
 * Reports a job queue's state, namely its over-quota flag, job count and total file size, as a
 * data contract that raises PropertyChanged only when a value actually changes. Merge copies
 * another status in through the same setters.
 */
namespace De.Lantavo.Common
{
    using System;
    using System.ComponentModel;
    using System.Runtime.Serialization;

    [DataContract]
    public class LantavoJobQueueStatus : INotifyPropertyChanged
    {
        public const string QueueOverQuotaPropertyName = "QueueOverQuota";
        private bool _queueOverQuota;

        public const string NumberOfJobsPropertyName = "NumberOfJobs";
        private int _numberOfJobs;

        public const string TotalFileSizePropertyName = "TotalFileSize";
        private long _totalFileSize;

        [DataMember()]
        public bool QueueOverQuota
        {
            get
            {
                return this._queueOverQuota;
            }
            set
            {
                // Setting the same value returns early, so repeated updates such as those from
                // Merge raise no event.
                if (this._queueOverQuota == value)
                {
                    return;
                }
                this._queueOverQuota = value;
                this.OnPropertyChanged(QueueOverQuotaPropertyName);
            }
        }

        [DataMember()]
        public int NumberOfJobs
        {
            get
            {
                return this._numberOfJobs;
            }
            set
            {
                if (this._numberOfJobs == value)
                {
                    return;
                }
                this._numberOfJobs = value;
                this.OnPropertyChanged(NumberOfJobsPropertyName);
            }
        }

        [DataMember()]
        public long TotalFileSize
        {
            get
            {
                return this._totalFileSize;
            }
            set
            {
                if (this._totalFileSize == value)
                {
                    return;
                }
                this._totalFileSize = value;
                this.OnPropertyChanged(TotalFileSizePropertyName);
            }
        }

        /// <summary>
        /// Every field is overwritten, so after Merge this matches other in all three values; a
        /// null source throws. Listeners get one event per changed field: if only NumberOfJobs goes
        /// from 4 to 5, they get a single NumberOfJobs event.
        /// </summary>
        public void Merge(LantavoJobQueueStatus other)
        {
            if (other == null)
            {
                throw new ArgumentNullException("other");
            }

            this.QueueOverQuota = other.QueueOverQuota;
            this.NumberOfJobs = other.NumberOfJobs;
            this.TotalFileSize = other.TotalFileSize;
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Unlike in the other settings classes, this one overload is both virtual and called by
        /// the setters, so an override does change what they raise.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            LantavoNewToolsPortable.Raise(this.PropertyChanged, this,
                new PropertyChangedEventArgs(propertyName));
        }
    }
}
