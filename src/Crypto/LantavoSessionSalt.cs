/*
 * Keeps the current and the previous salt, plus the time the current one was created, and persists
 * them as a data contract to SessionSalt.xml in a directory. InitSalt loads that file if present
 * and draws a salt if none was stored. UpdateSalt moves the actual salt into the old slot and
 * draws a new one from the salt generator. FinalSalt writes the file with the time elapsed since
 * ReferenceDateTime, and loading rebuilds ReferenceDateTime as now minus that span. Only
 * ElapsedTimeSpan, OldSalt and ActualSalt are data members. Without a directory nothing is read or
 * written.
 */
namespace De.Lantavo.Common.Crypto
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Runtime.Serialization;

    [DataContract(Name="LantavoSessionSalt", IsReference=true)]
    public class LantavoSessionSalt
    {
        private const string FILE_NAME_BASE = "SessionSalt";
        private readonly ILantavoSaltGenerator _saltGenerator;
        private readonly string _directory;
        private readonly string _fullFilePath;

        /// <summary>
        /// Set by InitSalt and copied by the copy constructor; Reset leaves it set.
        /// </summary>
        private bool _initialized;

        public object SessionSaltLock { get; }

        /// <summary>
        /// Built under the lock from copies, with the actual salt first; the list is empty before
        /// InitSalt and after Reset.
        /// </summary>
        public IEnumerable<byte[]> SessionSalts
        {
            get
            {
                lock (this.SessionSaltLock)
                {
                    List<byte[]> list = new List<byte[]>();
                    if (this.ActualSalt != null)
                    {
                        list.Add((byte[]) this.ActualSalt.Clone());
                    }
                    if (this.OldSalt != null)
                    {
                        list.Add((byte[]) this.OldSalt.Clone());
                    }
                    return list;
                }
            }
        }

        /// <summary>
        /// Not persisted: set on each update and recomputed from ElapsedTimeSpan on load.
        /// </summary>
        public DateTime ReferenceDateTime { get; private set; }

        [DataMember(Order=0)]
        public TimeSpan ElapsedTimeSpan { get; private set; }

        /// <summary>
        /// DataContractSerializer also writes private members marked DataMember, so both salts
        /// reach the file.
        /// </summary>
        [DataMember(Order=1)]
        private byte[] OldSalt { get; set; }

        [DataMember(Order=2)]
        private byte[] ActualSalt { get; set; }

        public LantavoSessionSalt(string directory, object syncRoot, ILantavoSaltGenerator saltGenerator)
        {
            this._directory = directory;
            this.SessionSaltLock = syncRoot ?? new object();
            // With a blank directory the path stays null, and ReadFromFile and WriteToFile only
            // trace.
            if (!string.IsNullOrWhiteSpace(this._directory))
            {
                this._fullFilePath = Path.Combine(this._directory, "SessionSalt.xml");
            }
            else
            {
                this._fullFilePath = null;
            }
            this._saltGenerator = saltGenerator ?? throw new ArgumentNullException("saltGenerator");
        }

        /// <summary>
        /// Used by WriteToFile to serialize a snapshot; the salt arrays are shared with the source,
        /// not cloned.
        /// </summary>
        public LantavoSessionSalt(LantavoSessionSalt sessionSalt)
        {
            if (sessionSalt == null)
            {
                throw new ArgumentNullException("sessionSalt");
            }
            this._saltGenerator = sessionSalt._saltGenerator;
            this._directory = sessionSalt._directory;
            this._fullFilePath = sessionSalt._fullFilePath;
            this._initialized = sessionSalt._initialized;
            this.SessionSaltLock = sessionSalt.SessionSaltLock;
            this.ReferenceDateTime = sessionSalt.ReferenceDateTime;
            this.ElapsedTimeSpan = sessionSalt.ElapsedTimeSpan;
            this.OldSalt = sessionSalt.OldSalt;
            this.ActualSalt = sessionSalt.ActualSalt;
        }

        /// <summary>
        /// Leaves _initialized set, so GetActualSalt afterwards returns null instead of throwing.
        /// </summary>
        public void Reset()
        {
            lock (this.SessionSaltLock)
            {
                this.ReferenceDateTime = DateTime.MinValue;
                this.ElapsedTimeSpan = TimeSpan.Zero;
                this.OldSalt = null;
                this.ActualSalt = null;
            }
        }

        public byte[] GetActualSalt()
        {
            if (!this._initialized)
            {
                throw new InvalidOperationException(LantavoCommonResource.SingletonNotInitialized.ExceptionFormat(new object[] { base.GetType().FullName }));
            }
            lock (this.SessionSaltLock)
            {
                return (byte[]) this.ActualSalt?.Clone();
            }
        }

        public void InitSalt()
        {
            lock (this.SessionSaltLock)
            {
                // Reading comes first, so a stored salt takes precedence over drawing a new one.
                this.ReadFromFile();
                // A missing, unreadable or salt-less file leads here and draws a fresh salt.
                if (this.ActualSalt == null)
                {
                    this.UpdateSaltInternal();
                    LantavoTracer.TraceInfo(string.Format("newly calculated {0}", this), Array.Empty<object>());
                }
                else
                {
                    LantavoTracer.TraceInfo(string.Format("read from file {0}", this), Array.Empty<object>());
                }
                this._initialized = true;
            }
        }

        public void UpdateSalt()
        {
            if (!this._initialized)
            {
                throw new InvalidOperationException(LantavoCommonResource.SingletonNotInitialized.ExceptionFormat(new object[] { base.GetType().FullName }));
            }
            lock (this.SessionSaltLock)
            {
                this.UpdateSaltInternal();
            }
        }

        public void FinalSalt()
        {
            if (!this._initialized)
            {
                throw new InvalidOperationException(LantavoCommonResource.SingletonNotInitialized.ExceptionFormat(new object[] { base.GetType().FullName }));
            }
            lock (this.SessionSaltLock)
            {
                LantavoTracer.TraceInfo(string.Format("{0}", this), Array.Empty<object>());
                this.WriteToFile();
            }
        }

        public override string ToString()
        {
            lock (this.SessionSaltLock)
            {
                return this.ReferenceDateTime.ToString("G", CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Two-slot rotation with no lock of its own; callers hold SessionSaltLock. Example: A
        /// gives actual A; then B gives actual B, old A; then C gives actual C, old B, and A is
        /// dropped.
        /// </summary>
        private void UpdateSaltInternal()
        {
            this.OldSalt = this.ActualSalt;
            this.ActualSalt = this._saltGenerator.GetSalt();
            this.ReferenceDateTime = DateTime.Now;
            LantavoTracer.TraceInfo(string.Format("{0}", this), Array.Empty<object>());
        }

        private void ReadFromFile()
        {
            try
            {
                if (string.IsNullOrWhiteSpace(this._fullFilePath))
                {
                    LantavoTracer.TraceInfo(string.Format("'{0}' is null or whitespace", this._fullFilePath), Array.Empty<object>());
                }
                else if (File.Exists(this._fullFilePath))
                {
                    // DataContractSerializer creates the object without running a constructor, so
                    // its generator, path and lock are unset; only the data members are taken over
                    // through CopyFrom.
                    LantavoSessionSalt data = LantavoXmlManager.DeserializeFrom<LantavoSessionSalt>(this._fullFilePath, Array.Empty<Type>());
                    this.CopyFrom(data);
                    // Example: a stored 15 minutes sets ReferenceDateTime to now minus 15 minutes;
                    // time spent while the program was not running is not counted.
                    this.ReferenceDateTime = DateTime.Now - this.ElapsedTimeSpan;
                }
                else
                {
                    LantavoTracer.TraceInfo(string.Format("'{0}' doesn't exist", this._fullFilePath), Array.Empty<object>());
                }
            }
            catch (SerializationException exception)
            {
                LantavoTracer.TraceExceptionMessageAndType(exception, "LantavoSessionSalt could not be read from disc.", Array.Empty<object>());
            }
        }

        private void WriteToFile()
        {
            try
            {
                if (string.IsNullOrWhiteSpace(this._fullFilePath))
                {
                    LantavoTracer.TraceInfo(string.Format("'{0}' is null or whitespace", this._fullFilePath), Array.Empty<object>());
                }
                else
                {
                    // Elapsed time since the current salt was created; a negative span, from a
                    // clock set back, is stored as zero.
                    this.ElapsedTimeSpan = DateTime.Now - this.ReferenceDateTime;
                    if (this.ElapsedTimeSpan < TimeSpan.Zero)
                    {
                        LantavoTracer.TraceInfo(string.Format("'{0}' is unexpected", this.ElapsedTimeSpan), Array.Empty<object>());
                        this.ElapsedTimeSpan = TimeSpan.Zero;
                    }
                    // Serializes a copy made by the copy constructor.
                    LantavoXmlManager.SerializeInto<LantavoSessionSalt>(this._fullFilePath, new LantavoSessionSalt(this), Array.Empty<Type>());
                }
            }
            catch (SerializationException exception)
            {
                LantavoTracer.TraceWarning("LantavoSessionSalt could not be saved to disc.", Array.Empty<object>());
                LantavoTracer.TraceException(exception);
            }
        }

        /// <summary>
        /// Copies only the persisted members; the caller recomputes ReferenceDateTime.
        /// </summary>
        private void CopyFrom(LantavoSessionSalt other)
        {
            if (other == null)
            {
                throw new ArgumentNullException("other");
            }
            this.ActualSalt = other.ActualSalt;
            this.OldSalt = other.OldSalt;
            this.ElapsedTimeSpan = other.ElapsedTimeSpan;
        }
    }
}
