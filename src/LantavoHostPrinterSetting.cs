/*
 * Holds a host printer's settings: a maximum image length and its behavior, master lead and trail
 * values for copy and print, queueing mode, colorant, media size mode and a per-media zoom list.
 * Scalar setters raise PropertyChanged only on a real change. The zoom list is an
 * ObservableCollection whose own events report edits. Merge copies the scalars through the
 * setters, then reconciles the zoom list entry by entry on MediaId, so the same collection
 * instance survives and bound views update in place.
 */
namespace De.Lantavo.Common
{
    using System;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Linq;
    using System.Runtime.Serialization;
    using Model;

    [DataContract]
    public class LantavoHostPrinterSetting : INotifyPropertyChanged
    {
        public const double MaximumMasterTrail = 201;
        public const double MinimumMasterTrail = -201;

        public const string MaximumImageLengthPropertyName = "MaximumImageLength";
        private double _maximumImageLength;

        public const string MaximumImageLengthBehaviorPropertyName = "MaximumImageLengthBehavior";
        private LantavoMaximumImageLengthBehavior _maximumImageLengthBehavior;

        public const string MasterLeadCopyPropertyName = "MasterLeadCopy";
        private double _masterLeadCopy;

        public const string MasterTrailCopyPropertyName = "MasterTrailCopy";
        private double _masterTrailCopy;

        public const string MasterLeadPrintPropertyName = "MasterLeadPrint";
        private double _masterLeadPrint;

        public const string MasterTrailPrintPropertyName = "MasterTrailPrint";
        private double _masterTrailPrint;

        public const string MediaZoomPropertyName = "MediaZoom";
        private ObservableCollection<ScpMediaZoom> _mediaZoom;

        public const string QueueingModePropertyName = "QueueingMode";
        private LantavoJobQueueingMode _queueingMode;

        public const string MonochromeColorantPropertyName = "MonochromeColorant";
        private LantavoColorantColor _monochromeColorant;

        public const string MediaSizeModePropertyName = "MediaSizeMode";
        private LantavoHostPrinterMediaSizeMode _mediaSizeMode;

        [DataMember()]
        public double MaximumImageLength
        {
            get
            {
                return this._maximumImageLength;
            }
            set
            {
                // Doubles are compared exactly, so any tiny difference raises an event. Assigning
                // NaN raises one every time, because NaN never equals itself.
                if (value == this._maximumImageLength)
                {
                    return;
                }
                this._maximumImageLength = value;
                this.OnPropertyChanged(MaximumImageLengthPropertyName);
            }
        }

        [DataMember()]
        public LantavoMaximumImageLengthBehavior MaximumImageLengthBehavior
        {
            get
            {
                return this._maximumImageLengthBehavior;
            }
            set
            {
                if (value == this._maximumImageLengthBehavior)
                {
                    return;
                }
                this._maximumImageLengthBehavior = value;
                this.OnPropertyChanged(MaximumImageLengthBehaviorPropertyName);
            }
        }

        [DataMember()]
        public double MasterLeadCopy
        {
            get
            {
                return this._masterLeadCopy;
            }
            set
            {
                if (value == this._masterLeadCopy)
                {
                    return;
                }
                this._masterLeadCopy = value;
                this.OnPropertyChanged(MasterLeadCopyPropertyName);
            }
        }

        [DataMember()]
        public double MasterTrailCopy
        {
            get
            {
                return this._masterTrailCopy;
            }
            set
            {
                if (value == this._masterTrailCopy)
                {
                    return;
                }
                this._masterTrailCopy = value;
                this.OnPropertyChanged(MasterTrailCopyPropertyName);
            }
        }

        [DataMember()]
        public double MasterLeadPrint
        {
            get
            {
                return this._masterLeadPrint;
            }
            set
            {
                if (value == this._masterLeadPrint)
                {
                    return;
                }
                this._masterLeadPrint = value;
                this.OnPropertyChanged(MasterLeadPrintPropertyName);
            }
        }

        [DataMember()]
        public double MasterTrailPrint
        {
            get
            {
                return this._masterTrailPrint;
            }
            set
            {
                if (value == this._masterTrailPrint)
                {
                    return;
                }
                this._masterTrailPrint = value;
                this.OnPropertyChanged(MasterTrailPrintPropertyName);
            }
        }

        [DataMember()]
        public ObservableCollection<ScpMediaZoom> MediaZoom
        {
            get
            {
                return this._mediaZoom;
            }
            // The setter is private, so outside code cannot swap the collection. It fires
            // PropertyChanged only when a new instance is assigned here or by the serializer;
            // adding or removing items raises CollectionChanged instead.
            private set
            {
                if (value == this._mediaZoom)
                {
                    return;
                }
                this._mediaZoom = value;
                this.OnPropertyChanged(MediaZoomPropertyName);
            }
        }

        [DataMember()]
        public LantavoJobQueueingMode QueueingMode
        {
            get
            {
                return this._queueingMode;
            }
            set
            {
                if (value == this._queueingMode)
                {
                    return;
                }
                this._queueingMode = value;
                this.OnPropertyChanged(QueueingModePropertyName);
            }
        }

        [DataMember()]
        public LantavoColorantColor MonochromeColorant
        {
            get { return this._monochromeColorant; }
            set
            {
                if (value == this._monochromeColorant)
                {
                    return;
                }
                this._monochromeColorant = value;
                this.OnPropertyChanged(MonochromeColorantPropertyName);
            }
        }

        [DataMember()]
        public LantavoHostPrinterMediaSizeMode MediaSizeMode
        {
            get
            {
                return this._mediaSizeMode;
            }
            set
            {
                if (value == this._mediaSizeMode)
                {
                    return;
                }
                this._mediaSizeMode = value;
                this.OnPropertyChanged(MediaSizeModePropertyName);
            }
        }

        /// <summary>
        /// Only the enum settings and the empty zoom list get defaults; the six numeric values stay
        /// 0. There is no OnDeserializing hook, so deserialized objects skip this constructor.
        /// Members missing from the data are left at their type defaults, including a null
        /// MediaZoom.
        /// </summary>
        public LantavoHostPrinterSetting()
        {
            this.MediaZoom = new ObservableCollection<ScpMediaZoom>();

            this.MaximumImageLengthBehavior = LantavoMaximumImageLengthBehavior.HoldPrint;
            this.QueueingMode = LantavoJobQueueingMode.QueueInPrinter;
            this.MediaSizeMode = LantavoHostPrinterMediaSizeMode.PreferAvailableMediaSize;
            this.MonochromeColorant = LantavoColorantColor.Black;
        }

        /// <summary>
        /// Scalar values are always copied from other. The zoom list is reconciled rather than
        /// replaced, so bindings to this.MediaZoom keep working.
        /// </summary>
        public void Merge(LantavoHostPrinterSetting other)
        {
            if (other == null)
            {
                throw new ArgumentNullException("other");
            }

            // Each assignment goes through its setter, so one PropertyChanged is raised per field
            // that differs and none for equal ones.
            this.MaximumImageLength = other.MaximumImageLength;
            this.MaximumImageLengthBehavior = other.MaximumImageLengthBehavior;
            this.MasterLeadCopy = other.MasterLeadCopy;
            this.MasterTrailCopy = other.MasterTrailCopy;
            this.MasterLeadPrint = other.MasterLeadPrint;
            this.MasterTrailPrint = other.MasterTrailPrint;
            this.QueueingMode = other.QueueingMode;
            this.MonochromeColorant = other.MonochromeColorant;
            this.MediaSizeMode = other.MediaSizeMode;

            // If either list is null, the zoom list is left as it is, while the scalars above are
            // still merged.
            if (other.MediaZoom != null && this.MediaZoom != null)
            {
                // Entries whose MediaId is not in other are removed first. ToList takes a snapshot
                // because removing items from an ObservableCollection while enumerating it throws.
                // Example: this holds MediaIds 1 and 2 and other holds 2 and 3; entry 1 is removed
                // here, 2 is merged and 3 added below, leaving 2 and 3.
                foreach (var removeMediaZoom
                    in this.MediaZoom
                        .Where(x => !other.MediaZoom.Any(y => y.MediaId == x.MediaId)).ToList())
                {
                    this.MediaZoom.Remove(removeMediaZoom);
                }

                foreach (var otherMediaZoom in other.MediaZoom)
                {
                    // SingleOrDefault throws InvalidOperationException if this list holds two
                    // entries with the same MediaId.
                    var existingMediaZoom =
                        this.MediaZoom.SingleOrDefault(x => x.MediaId == otherMediaZoom.MediaId);
                    if (existingMediaZoom == null)
                    {
                        // The object from other is added itself, not a copy, so both settings then
                        // share that entry and later changes to it show in both.
                        this.MediaZoom.Add(otherMediaZoom);
                    }
                    else
                    {
                        // A kept entry is updated in place through its own Merge, so existing
                        // references to it stay valid.
                        existingMediaZoom.Merge(otherMediaZoom);
                    }
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            LantavoNewToolsPortable.Raise(this.PropertyChanged, this, e);
        }
        /// <summary>
        /// The setters use this overload, which forwards to the virtual overload, so overriding
        /// the virtual overload changes the events the setters raise.
        /// </summary>
        protected void OnPropertyChanged(string propertyName)
        {
            this.OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
        }
    }
}
