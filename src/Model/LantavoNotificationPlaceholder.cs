/*
 * A notification placeholder adds one flag set, NotificationEvents, to the base placeholder and
 * takes part in its comparison and copy operations. The constants group the event flags into
 * machine, job and metered sets, and NotificationTypesAll is their union. Each override first runs
 * the base logic and then requires the other object to be a notification placeholder before it
 * compares or copies the flags.
 */
using System.Runtime.Serialization;

namespace De.Lantavo.Common.Model
{
    [DataContract]
    public class LantavoNotificationPlaceholder : LantavoPlaceholder
    {
        /// <summary>
        /// The flags are combined with bitwise OR, so masking a flag set with this constant keeps
        /// only the machine events.
        /// </summary>
        public const LantavoNotificationTypes NotificationTypesMachine = LantavoNotificationTypes.MediaEmpty | LantavoNotificationTypes.TonerEmpty | LantavoNotificationTypes.WasteFull
                                                                     | LantavoNotificationTypes.PaperJam | LantavoNotificationTypes.GeneralError | LantavoNotificationTypes.WebNearEnd
                                                                     | LantavoNotificationTypes.TonerNearlyEmpty | LantavoNotificationTypes.WebEmpty| LantavoNotificationTypes.HardwareError;
        public const LantavoNotificationTypes NotificationTypesJob = LantavoNotificationTypes.JobReceived | LantavoNotificationTypes.JobDone | LantavoNotificationTypes.JobError;
        public const LantavoNotificationTypes NotificationTypesMetered = LantavoNotificationTypes.MeterReport | LantavoNotificationTypes.MaintenanceReport;
        /// <summary>
        /// Contains exactly the flags of the three groups above, so a flag added to one group must
        /// also be added here to stay covered.
        /// </summary>
        public const LantavoNotificationTypes NotificationTypesAll = LantavoNotificationTypes.MediaEmpty | LantavoNotificationTypes.TonerEmpty | LantavoNotificationTypes.WasteFull
                                                                 | LantavoNotificationTypes.PaperJam | LantavoNotificationTypes.GeneralError
                                                                 | LantavoNotificationTypes.JobReceived | LantavoNotificationTypes.JobDone | LantavoNotificationTypes.JobError
                                                                 | LantavoNotificationTypes.MeterReport | LantavoNotificationTypes.MaintenanceReport | LantavoNotificationTypes.WebNearEnd
                                                                 | LantavoNotificationTypes.TonerNearlyEmpty | LantavoNotificationTypes.WebEmpty | LantavoNotificationTypes.HardwareError;

        public const string NotificationEventsPropertyName = "NotificationEvents";
        private LantavoNotificationTypes _notificationEvents;
        [DataMember]
        public LantavoNotificationTypes NotificationEvents
        {
            get { return _notificationEvents; }
            set
            {
                // Unlike the setters of the notification entry, this raises the change event on
                // every assignment, even when the value is unchanged.
                _notificationEvents = value;
                OnPropertyChanged(NotificationEventsPropertyName);
            }
        }

        public override bool ValueEquals(LantavoPlaceholder other, bool ignoreId, bool ignoreIsActive)
        {     
            if (!base.ValueEquals(other, ignoreId, ignoreIsActive))
            {
                return false;
            }

            // A placeholder of another type never equals this one, even when the base fields
            // matched.
            var notificationPlaceholderSource = other as LantavoNotificationPlaceholder;
            if (notificationPlaceholderSource == null)
            {
                return false;
            }

            if (NotificationEvents != notificationPlaceholderSource.NotificationEvents)
            {
                return false;
            }
            return true;
        }

        public override bool ContentEquals(LantavoPlaceholder other)
        {
            if (other == null)
            {
                return false;
            }

            // The base content is compared first; after that, the NotificationEvents flag sets
            // must also be identical.
            if (!base.ContentEquals(other))
            {
                return false;
            }

            var notificationPlaceholderSource = other as LantavoNotificationPlaceholder;
            if (notificationPlaceholderSource == null)
            {
                return false;
            }

            if (NotificationEvents != notificationPlaceholderSource.NotificationEvents)
            {
                return false;
            }
            return true;
        }

        public override bool CopyContentFrom(LantavoPlaceholder sourceEntry, bool ignoreId)
        {
            if (!base.CopyContentFrom(sourceEntry, ignoreId))
            {
                return false;
            }

            // The type check runs only after the base copy has succeeded, so any changes it
            // made stay in place when a source of another placeholder type makes this return false
            // with NotificationEvents unchanged.
            var notificationPlaceholderSource = sourceEntry as LantavoNotificationPlaceholder;
            if (notificationPlaceholderSource == null)
            {
                return false;
            }

            NotificationEvents = notificationPlaceholderSource.NotificationEvents;
            return true;
        }
    }
}
