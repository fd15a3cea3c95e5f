/*
 * Holds history-queue sizes, job-count limits and flags as a data contract that a UI or service
 * can bind to. Each setter raises PropertyChanged only when the value really changes, using the
 * matching name constant. Defaults are applied both in the constructor and before deserialization.
 * Merge copies another instance in through the setters, so subscribers hear only about the fields
 * that differ.
 */
namespace De.Lantavo.Common
{
    using System;
    using System.ComponentModel;
    using System.Runtime.Serialization;

    [DataContract]
    public class LantavoHistoryQueueSetting : INotifyPropertyChanged
    {
        /// <summary>
        /// Each name constant is the exact string passed with PropertyChanged for its property, so
        /// handlers can compare against it instead of a literal.
        /// </summary>
        public const string QueueSizePropertyName = "QueueSize";
        private int _queueSize;

        public const string StoredQueueSizePropertyName = "StoredQueueSize";
        private int _storedQueueSize;

        public const string MaxQueueSizePropertyName = "MaxQueueSize";
        private int _maxQueueSize;

        public const string MaximumNumberOfJobsPropertyName = "MaximumNumberOfJobs";
        private int _maximumNumberOfJobs;

        public const string MaximumNumberOfStoredJobsPropertyName = "MaximumNumberOfStoredJobs";
        private int _maximumNumberOfStoredJobs;

        public const string PurgeByJobCountEnabledPropertyName = "PurgeByJobCountEnabled";
        private bool _purgeByJobCountEnabled;

        public const string StoredJobsQuotaByCountEnabledPropertyName = "StoredJobsQuotaByCountEnabled";
        private bool _storedJobsQuotaByCountEnabled;

        public const string SecureFileShreddingPropertyName = "SecureFileShredding";
        private bool _secureFileShredding;

        public const string ForeignJobsAnonymizingPropertyName = "ForeignJobsAnonymizing";
        private bool _foreignJobsAnonymizing;

        [DataMember()]
        public int QueueSize
        {
            get
            {
                return this._queueSize;
            }
            set
            {
                // The equality check stops repeated assignments, including those from Merge, from
                // raising events when nothing changed.
                if (value == this._queueSize)
                {
                    return;
                }
                this._queueSize = value;
                this.OnPropertyChanged(QueueSizePropertyName);
            }
        }

        [DataMember()]
        public int StoredQueueSize
        {
            get
            {
                return this._storedQueueSize;
            }
            set
            {
                if (value == this._storedQueueSize)
                {
                    return;
                }
                this._storedQueueSize = value;
                this.OnPropertyChanged(StoredQueueSizePropertyName);
            }
        }

        [DataMember()]
        public int MaxQueueSize
        {
            get
            {
                return this._maxQueueSize;
            }
            set
            {
                if (value == this._maxQueueSize)
                {
                    return;
                }
                this._maxQueueSize = value;
                this.OnPropertyChanged(MaxQueueSizePropertyName);
            }
        }

        [DataMember()]
        public int MaximumNumberOfJobs
        {
            get
            {
                return this._maximumNumberOfJobs;
            }
            set
            {
                if (value == this._maximumNumberOfJobs)
                {
                    return;
                }
                this._maximumNumberOfJobs = value;
                this.OnPropertyChanged(MaximumNumberOfJobsPropertyName);
            }
        }

        [DataMember()]
        public int MaximumNumberOfStoredJobs
        {
            get
            {
                return this._maximumNumberOfStoredJobs;
            }
            set
            {
                if (value == this._maximumNumberOfStoredJobs)
                {
                    return;
                }
                this._maximumNumberOfStoredJobs = value;
                this.OnPropertyChanged(MaximumNumberOfStoredJobsPropertyName);
            }
        }

        [DataMember()]
        public bool PurgeByJobCountEnabled
        {
            get
            {
                return this._purgeByJobCountEnabled;
            }
            set
            {
                if (value == this._purgeByJobCountEnabled)
                {
                    return;
                }
                this._purgeByJobCountEnabled = value;
                this.OnPropertyChanged(PurgeByJobCountEnabledPropertyName);
            }
        }

        [DataMember()]
        public bool StoredJobsQuotaByCountEnabled
        {
            get
            {
                return this._storedJobsQuotaByCountEnabled;
            }
            set
            {
                if (value == this._storedJobsQuotaByCountEnabled)
                {
                    return;
                }
                this._storedJobsQuotaByCountEnabled = value;
                this.OnPropertyChanged(StoredJobsQuotaByCountEnabledPropertyName);
            }
        }

        [DataMember()]
        public bool SecureFileShredding
        {
            get
            {
                return this._secureFileShredding;
            }
            set
            {
                if (value == this._secureFileShredding)
                {
                    return;
                }
                this._secureFileShredding = value;
                this.OnPropertyChanged(SecureFileShreddingPropertyName);
            }
        }

        [DataMember()]
        public bool ForeignJobsAnonymizing
        {
            get
            {
                return this._foreignJobsAnonymizing;
            }
            set
            {
                if (value == this._foreignJobsAnonymizing)
                {
                    return;
                }
                this._foreignJobsAnonymizing = value;
                this.OnPropertyChanged(ForeignJobsAnonymizingPropertyName);
            }
        }

        /// <summary>
        /// The constructor applies the defaults through the setters. Events raised here reach no
        /// one, because nothing can subscribe before construction ends.
        /// </summary>
        public LantavoHistoryQueueSetting()
        {
            this.SetDefaultValues();
        }

        /// <summary>
        /// Copies every field in one pass. Because each setter compares first, if only MaxQueueSize
        /// differs, say 20 against 50, exactly one MaxQueueSize event is raised.
        /// </summary>
        public void Merge(LantavoHistoryQueueSetting other)
        {
            // A null source throws instead of being treated as empty, so Merge never resets fields
            // to their defaults.
            if (other == null)
            {
                throw new ArgumentNullException("other");
            }

            // Sizes are copied first, then the job limits and flags; this order only decides which
            // PropertyChanged events arrive first.
            this.QueueSize = other.QueueSize;
            this.StoredQueueSize = other.StoredQueueSize;
            this.MaxQueueSize = other.MaxQueueSize;

            this.MaximumNumberOfJobs = other.MaximumNumberOfJobs;
            this.MaximumNumberOfStoredJobs = other.MaximumNumberOfStoredJobs;
            this.PurgeByJobCountEnabled = other.PurgeByJobCountEnabled;
            this.StoredJobsQuotaByCountEnabled = other.StoredJobsQuotaByCountEnabled;
            this.SecureFileShredding = other.SecureFileShredding;
            this.ForeignJobsAnonymizing = other.ForeignJobsAnonymizing;
        }

        /// <summary>
        /// DataContractSerializer does not run constructors, so this hook sets the defaults before
        /// the members are read. Members missing from the data then keep 20 for StoredQueueSize and
        /// MaxQueueSize instead of 0.
        /// </summary>
        [OnDeserializing]
        void SetDefaultValues(StreamingContext c)
        {
            this.SetDefaultValues();
        }

        /// <summary>
        /// Only StoredQueueSize and MaxQueueSize start at 20; every other size is 0 and every flag
        /// is false. A change here affects both new objects and any field absent from deserialized
        /// data.
        /// </summary>
        private void SetDefaultValues()
        {
            this.QueueSize = 0;
            this.StoredQueueSize = 20;
            this.MaxQueueSize = 20;

            this.MaximumNumberOfJobs = 0;
            this.MaximumNumberOfStoredJobs = 0;
            this.PurgeByJobCountEnabled = false;
            this.StoredJobsQuotaByCountEnabled = false;
            this.SecureFileShredding = false;
            this.ForeignJobsAnonymizing = false;
        }
        
        /// <summary>
        /// The setters use the string overload, which forwards to the virtual overload, so
        /// overriding the virtual overload affects the events they raise.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            LantavoNewToolsPortable.Raise(this.PropertyChanged, this, e);
        }
        protected void OnPropertyChanged(string propertyName)
        {
            this.OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
        }
    }
}
