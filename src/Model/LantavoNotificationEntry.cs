/*
 * Holds one e-mail notification rule: its text, subject, recipients and the flag set of event
 * types it reacts to, plus the schedule for metered reports. Every setter raises a property-change
 * event only when the value actually changes, so copying content that is already identical raises
 * no events. ValueEquals, ContentEquals and CopyContentFrom extend the base list-entry logic with
 * this entry's own fields. NextMeteredEmailSendingTime turns the schedule fields into the next due
 * moment after a given sending time.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.Serialization;

namespace De.Lantavo.Common.Model
{
    [DataContract]
    public class LantavoNotificationEntry : LantavoListEntry<LantavoNotificationEntry, ScpNotificationEntryIconKey>
    {
        public const string TextPropertyName = "Text";
        private string _text;
        [DataMember] public string Text
        {
            get { return _text; }
            set
            {
                // A null value is ignored rather than stored, so Text stays non-null once the
                // constructor has set it to empty.
                if (value != null && _text != value)
                {
                    _text = value;
                    OnPropertyChanged(TextPropertyName);
                }
            }
        }

        public const string SubjectPropertyName = "Subject";
        private string _subject;
        [DataMember] public string Subject
        {
            get { return _subject; }
            set
            {
                // Same null rule as Text: assigning null leaves the previous subject in place.
                if (value != null && _subject != value)
                {
                    _subject = value;
                    OnPropertyChanged(SubjectPropertyName);
                }
            }
        }

        public const string NotificationsPropertyName = "Notifications";
        /// <summary>
        /// Flag set of event types; the constructor starts it at 0, which selects no event.
        /// </summary>
        private LantavoNotificationTypes _notifications;
        [DataMember] public LantavoNotificationTypes Notifications
        {
            get { return _notifications; }
            set
            {
                if (value != _notifications)
                {
                    _notifications = value;
                    OnPropertyChanged(NotificationsPropertyName);
                }
            }
        }

        private ObservableCollection<string> _recipients;
        [DataMember] public ObservableCollection<string> Recipients
        {
            get { return _recipients; }
            // The setter is private, so callers edit the existing collection rather than replace
            // it. A null value is ignored, which keeps the collection created in the constructor.
            // No change event is raised for this property.
            private set { if (value != null) { _recipients = value; } }
        }

        public const string IncludeJobOwnerPropertyName = "IncludeJobOwner";
        private bool _includeJobOwner = false;
        [DataMember] public bool IncludeJobOwner
        {
            get { return _includeJobOwner; }
            set
            {
                if (_includeJobOwner != value)
                {
                    _includeJobOwner = value;
                    OnPropertyChanged(IncludeJobOwnerPropertyName);
                }
            }
        }

        public const string EmailSendingTimePropertyName = "EmailSendingTime";
        private TimeSpan _emailSendingTime;
        /// <summary>
        /// Time of the day when the metered mail should be sent.
        /// </summary>
        [DataMember] public TimeSpan EmailSendingTime
        {
            get { return _emailSendingTime; }
            set
            {
                if (_emailSendingTime != value)
                {
                    _emailSendingTime = value;
                    OnPropertyChanged(EmailSendingTimePropertyName);
                }
            }
        }

        public const string EmailSendingWeekdayPropertyName = "EmailSendingWeekday";
        private DayOfWeek _emailSendingWeekday;
        /// <summary>
        /// The day of the week when the metered Mail should be sent.
        /// </summary>
        [DataMember] public DayOfWeek EmailSendingWeekday
        {
            get { return _emailSendingWeekday; }
            set
            {
                if (_emailSendingWeekday != value)
                {
                    _emailSendingWeekday = value;
                    OnPropertyChanged(EmailSendingWeekdayPropertyName);
                }
            }
        }

        public const string EmailSendingDayOfMonthPropertyName = "EmailSendingDayOfMonth";
        private int _emailSendingDayOfMonth;
        /// <summary>
        /// The day of the month when the metered Mail should be sent.
        /// </summary>
        [DataMember]
        public int EmailSendingDayOfMonth
        {
            get { return _emailSendingDayOfMonth; }
            set
            {
                if (_emailSendingDayOfMonth != value)
                {
                    _emailSendingDayOfMonth = value;
                    OnPropertyChanged(EmailSendingDayOfMonthPropertyName);
                }
            }
        }

        public const string EmailSendingIntervalPropertyName = "EmailSendingInterval";
        private LantavoNotificationInterval _emailSendingInterval;
        /// <summary>
        /// How often should the metered Mail be sent.
        /// </summary>
        [DataMember]
        public LantavoNotificationInterval EmailSendingInterval
        {
            get { return _emailSendingInterval; }
            set
            {
                if (_emailSendingInterval != value)
                {
                    _emailSendingInterval = value;
                    OnPropertyChanged(EmailSendingIntervalPropertyName);
                }
            }
        }

        public const string MaintenanceThresholdPropertyName = "MaintenanceThreshold";
        private int _maintenanceThreshold;
        [DataMember]
        public int MaintenanceThreshold
        {
            get { return _maintenanceThreshold; }
            set
            {
                if (_maintenanceThreshold != value)
                {
                    _maintenanceThreshold = value;
                    OnPropertyChanged(MaintenanceThresholdPropertyName);
                }
            }
        }

        public const string AttachRawInfoPropertyName = "AttachRawInfo";
        private bool _attachRawInfo = false;
        [DataMember]
        public bool AttachRawInfo
        {
            get { return _attachRawInfo; }
            set
            {
                if (_attachRawInfo != value)
                {
                    _attachRawInfo = value;
                    OnPropertyChanged(AttachRawInfoPropertyName);
                }
            }
        }

        /// <summary>
        /// Empty strings and an empty recipient list make every reference field non-null, so the
        /// comparison and copy methods below can use == and SequenceEqual without null checks.
        /// </summary>
        public LantavoNotificationEntry() : base()
        {
            Text = string.Empty;
            Subject = string.Empty;
            TagType = LantavoTagType.UserTag;
            Recipients = new ObservableCollection<string>();
            Notifications = 0;
        }

        public override bool ValueEquals(LantavoNotificationEntry other, bool ignoreId, bool ignoreIsActive)
        {
            // The base class compares the shared list-entry fields and honours the ignore flags;
            // this entry's own fields are checked only if those match. Recipients must match in
            // the same order, so the same addresses in another order count as different.
            if (!base.ValueEqualsBase(other, ignoreId, ignoreIsActive)) return false;
            return Text == other.Text 
                && Subject == other.Subject 
                && Notifications == other.Notifications
                && Recipients.SequenceEqual(other.Recipients)
                && IncludeJobOwner == other.IncludeJobOwner
                && MaintenanceThreshold == other.MaintenanceThreshold
                && EmailSendingDayOfMonth == other.EmailSendingDayOfMonth
                && EmailSendingInterval == other.EmailSendingInterval
                && EmailSendingTime == other.EmailSendingTime
                && EmailSendingWeekday == other.EmailSendingWeekday
                && AttachRawInfo == other.AttachRawInfo;
        }

        public override bool ContentEquals(LantavoNotificationEntry other)
        {
            if (other == null) return false;
            if (this == other) return true;
            // The runtime types must match exactly, so a derived instance never equals a base
            // instance even when all fields are equal.
            if (GetType() != other.GetType()) return false;
            // Unlike ValueEquals, no base fields such as the id are compared here, so only the
            // notification content decides.
            return Text == other.Text
                && Subject == other.Subject
                && Notifications == other.Notifications
                && Recipients.SequenceEqual(other.Recipients)
                && IncludeJobOwner == other.IncludeJobOwner
                && MaintenanceThreshold == other.MaintenanceThreshold
                && EmailSendingDayOfMonth == other.EmailSendingDayOfMonth
                && EmailSendingInterval == other.EmailSendingInterval
                && EmailSendingTime == other.EmailSendingTime
                && EmailSendingWeekday == other.EmailSendingWeekday
                && AttachRawInfo == other.AttachRawInfo;
        }

        public override bool CopyContentFrom(LantavoNotificationEntry sourceEntry, bool ignoreId)
        {
            // When the base copy returns false, nothing of this entry is changed and false is
            // passed on.
            if (!base.CopyContentFromBase(sourceEntry, ignoreId)) return false;
            Text = sourceEntry.Text;
            Subject = sourceEntry.Subject;
            Notifications = sourceEntry.Notifications;
            IncludeJobOwner = sourceEntry.IncludeJobOwner;
            MaintenanceThreshold = sourceEntry.MaintenanceThreshold;
            EmailSendingDayOfMonth = sourceEntry.EmailSendingDayOfMonth;
            EmailSendingInterval = sourceEntry.EmailSendingInterval;
            EmailSendingTime = sourceEntry.EmailSendingTime;
            EmailSendingWeekday = sourceEntry.EmailSendingWeekday;
            AttachRawInfo = sourceEntry.AttachRawInfo;
            // Recipients is updated in place rather than replaced, so anything observing the
            // collection keeps receiving its change events. The check skips the Clear and re-add,
            // and the events they would raise, when both lists already match in order.
            if(!Recipients.SequenceEqual(sourceEntry.Recipients))
            {
                Recipients.Clear();
                foreach(var sourceRecipient in sourceEntry.Recipients)
                {
                    Recipients.Add(sourceRecipient);
                }
            }
            return true;
        }

        /// <summary>
        /// Builds the due moment within referenceDate's month by starting at the 1st, stepping
        /// forward EmailSendingDayOfMonth-1 days and then adding the time of day; only the year and
        /// month of referenceDate are used. A day number beyond the month's length runs into the
        /// next month, so 31 in a 30-day month gives the 1st of the following month.
        /// </summary>
        private DateTime MonthlyMailSendingTime(DateTime referenceDate)
        {
            DateTime time = new DateTime(referenceDate.Year, referenceDate.Month, 1);
            /* We wan't to start at day 0 of the month */
            if(EmailSendingDayOfMonth <= 0)
            {
                // For 0 or less, counting starts from the 1st of the next month, so 0 gives the
                // last day of the reference month and -1 the day before it; in a 30-day month, 0
                // yields the 30th.
                time = time.AddMonths(1);
            }
            /* Since we start at 0, we need to add a correction of -1 */
            time = time.AddDays(EmailSendingDayOfMonth-1);
            time = time.Add(EmailSendingTime);
            return time;
        }

        /// <summary>
        /// Returns the first scheduled moment at or after lastSendingTime for the configured
        /// interval. A result equal to lastSendingTime is returned as it is, because the daily,
        /// weekly and monthly branches move forward only when their candidate is strictly earlier;
        /// the biweekly branch makes no comparison at all.
        /// </summary>
        public DateTime NextMeteredEmailSendingTime(DateTime lastSendingTime)
        {
            switch (EmailSendingInterval)
            {
                case LantavoNotificationInterval.Daily:
                    // The candidate is the sending time on the same day. With the last send at
                    // 10:00 and EmailSendingTime 08:00, the candidate 08:00 is earlier, so one day
                    // is added; with 12:00 it stays at 12:00 on the same day.
                    var nextDaily = new DateTime(lastSendingTime.Year, lastSendingTime.Month, lastSendingTime.Day).Add(EmailSendingTime);
                    if(nextDaily < lastSendingTime)
                    {
                        nextDaily = nextDaily.AddDays(1.0);
                    }
                    return nextDaily;
                case LantavoNotificationInterval.Monthly:
                    // Starts in the month of lastSendingTime and moves on month by month until the
                    // computed moment is no longer earlier; for a day number from 1 to 28 this
                    // takes at most two rounds.
                    var requestMonth = new DateTime(lastSendingTime.Year, lastSendingTime.Month, 1);
                    var requestMonthlySendingTiming = MonthlyMailSendingTime(requestMonth);
                    while(requestMonthlySendingTiming < lastSendingTime)
                    {
                        requestMonth = requestMonth.AddMonths(1);
                        requestMonthlySendingTiming = MonthlyMailSendingTime(requestMonth);
                    }
                    return requestMonthlySendingTiming;
                case LantavoNotificationInterval.Weekly:
                    var nextWeekly = new DateTime(lastSendingTime.Year, lastSendingTime.Month, lastSendingTime.Day);
                    // DayOfWeek counts Sunday as 0, so this steps back to the Sunday of the
                    // current week before the target weekday is added. For example, a last send on
                    // a Wednesday at 09:00 with a target of Monday 08:00 first gives Monday of the
                    // same week; that is earlier, so seven days are added.
                    nextWeekly = nextWeekly.AddDays(-(int)nextWeekly.DayOfWeek);
                    nextWeekly = nextWeekly.AddDays((int)EmailSendingWeekday);
                    nextWeekly = nextWeekly.Add(EmailSendingTime);
                    if(nextWeekly < lastSendingTime)
                    {
                        nextWeekly = nextWeekly.AddDays(7.0);
                    }
                    return nextWeekly;
                case LantavoNotificationInterval.Biweekly:
                    // Uses the same Sunday anchor as the weekly case, but always adds 14 days and
                    // makes no comparison, so the result is the target weekday of the week after
                    // next. From a Wednesday, a target of Monday lands 12 days later and a target
                    // of Saturday 17 days later.
                    var nextBiweekly = new DateTime(lastSendingTime.Year, lastSendingTime.Month, lastSendingTime.Day);
                    nextBiweekly = nextBiweekly.AddDays(-(int)nextBiweekly.DayOfWeek);
                    nextBiweekly = nextBiweekly.AddDays(14);
                    nextBiweekly = nextBiweekly.AddDays((int)EmailSendingWeekday);
                    nextBiweekly = nextBiweekly.Add(EmailSendingTime);
                    return nextBiweekly;
                default:
                    // Any interval value without a branch above ends here, so a new
                    // LantavoNotificationInterval member needs its own case.
                    throw new InvalidOperationException(LantavoNewToolsPortable.ExceptionFormat("Invalid EmailSendingInterval {0}", EmailSendingInterval));
            }
        }
    }
}
