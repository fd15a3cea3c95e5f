/*
 * Holds a horizontal and a vertical zoom factor for one medium, identified by a numeric id, and
 * raises PropertyChanged for every real change so that bound views update. New instances start at
 * 1.0 on both axes. Merge overwrites all three values from another instance.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace De.Lantavo.Common
{
    [DataContract]
    public class ScpMediaZoom : INotifyPropertyChanged
    {
        #region MediaId
        public const string MediaIdPropertyName = "MediaId";

        private long _mediaId;

        [DataMember]
        public long MediaId
        {
            get { return _mediaId; }
            set
            {
                if (value != _mediaId)
                {
                    _mediaId = value;
                    OnPropertyChanged(MediaIdPropertyName);
                }
            }
        }
        #endregion MediaId

        #region ZoomX
        public const string ZoomXPropertyName = "ZoomX";

        private double _zoomX;

        [DataMember]
        public double ZoomX
        {
            get { return _zoomX; }
            set
            {
                // NaN never equals itself, so assigning NaN raises a notice every time, even if
                // the field already holds NaN.
                if (value != _zoomX)
                {
                    _zoomX = value;
                    OnPropertyChanged(ZoomXPropertyName);
                }
            }
        }
        #endregion ZoomX

        #region ZoomY
        public const string ZoomYPropertyName = "ZoomY";

        private double _zoomY;

        [DataMember]
        public double ZoomY
        {
            get { return _zoomY; }
            set
            {
                if (value != _zoomY)
                {
                    _zoomY = value;
                    OnPropertyChanged(ZoomYPropertyName);
                }
            }
        }
        #endregion

        /// <summary>
        /// The setters in this class accept values outside these bounds.
        /// </summary>
        public const double MinimumAllowedValue = 0.9;
        public const double MaximumAllowedValue = 1.1;

        public ScpMediaZoom(long mediaId)
        {
            MediaId = mediaId;

            // The fields default to 0, so these assignments go through the setters and raise
            // change notices, although no handler can be attached yet during construction.
            ZoomX = 1.0;
            ZoomY = 1.0;
        }

        /// <summary>
        /// Throws ArgumentNullException for null. The zoom factors are copied before MediaId, so
        /// listeners reacting to ZoomX or ZoomY still see the old id.
        /// </summary>
        public void Merge(ScpMediaZoom other)
        {
            if (other == null)
                throw new ArgumentNullException("other");

            ZoomX = other.ZoomX;
            ZoomY = other.ZoomY;
            MediaId = other.MediaId;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            PropertyChanged.Raise(this, e);
        }
        protected void OnPropertyChanged(string propertyName)
        {
            OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
        }
    }
}
