/*
 * Bundles a current time, the id of the current time zone and a list of available zones for
 * data-contract transfer. The list is serialized through its private field and exposed only as a
 * live collection without a setter, so callers fill it in place. DataContractSerializer skips
 * constructors, so a deserialized instance takes its list from the data rather than from the
 * constructor.
 */
namespace De.Lantavo.Common
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// A bundle of the time, the time zone and all time zones.
    /// </summary>
    [DataContract]
    public class LantavoTimeSetting
    {
        [DataMember]
        private List<LantavoTimeZone> _timeZones;

        /// <summary>
        /// Gets all time zones.
        /// </summary>
        public ICollection<LantavoTimeZone> TimeZones
        {
            get
            {
                return this._timeZones;
            }
        }

        /// <summary>
        /// Gets or sets the current time.
        /// </summary>
        [DataMember]
        public DateTime CurrentTime { get; set; }

        /// <summary>
        /// Gets or sets the ID of the current time zone, which is an element of <see cref="TimeZones"/>.
        /// </summary>
        [DataMember]
        public string CurrentTimeZoneId { get; set; }

        /// <summary>
        /// Initializes a new instance of <see cref="LantavoTimeSetting"/>.
        /// </summary>
        public LantavoTimeSetting()
        {
            this._timeZones = new List<LantavoTimeZone>();
        }
    }
}
