using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

// ReSharper disable once CheckNamespace

namespace De.Lantavo.Common.FileSystem
// ReSharper restore CheckNamespace
{
    /// <summary>
    /// Implement functions to manipulate <see cref="LantavoFileInfoBasic"/>.
    /// </summary>
    [DataContract]
    [KnownType(typeof(LantavoMailboxObject))]
    public class LantavoFileInfoBasic : ILantavoFileInfoBasic
    {
        #region Constants

        /// <summary>
        /// Separator (default: "\\") for paths.
        /// </summary>
        public const string DisplayPathSeparator = "\\";

        #endregion
    
        #region Constructors
    
        /// <summary>
        /// Initializes a new instance of the <see cref="LantavoFileInfoBasic"/> class.
        /// </summary>
        public LantavoFileInfoBasic() : this(5, string.Empty, 0, string.Empty)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LantavoFileInfoBasic"/> class.
        /// </summary>
        public LantavoFileInfoBasic(string filePath) : this(5, filePath, 0, string.Empty)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LantavoFileInfoBasic"/> class.
        /// </summary>
        public LantavoFileInfoBasic(string filePath, long fileSize) : this(5, filePath, fileSize, string.Empty)
        {
        }
    
        /// <summary>
        /// Initializes a new instance of the <see cref="LantavoFileInfoBasic"/> class.
        /// </summary>
        public LantavoFileInfoBasic(int mailboxId) : this(mailboxId, string.Empty, 0, string.Empty)
        {
        }
    
        /// <summary>
        /// Initializes a new instance of the <see cref="LantavoFileInfoBasic"/> class.
        /// </summary>
        public LantavoFileInfoBasic(int mailboxId, string filePath) : this(mailboxId, filePath, 0, string.Empty)
        {
        }
    
        /// <summary>
        /// Initializes a new instance of the <see cref="LantavoFileInfoBasic"/> class.
        /// </summary>
        public LantavoFileInfoBasic(int mailboxId, string filePath, long fileSize, string displayName)
        {
            if (filePath == null)
            {
                throw new ArgumentNullException(nameof(filePath));
            }

            Initialize(mailboxId, filePath, fileSize, null, null, null, displayName);
        }
    
        /// <summary>
        /// Initializes a new instance of the <see cref="LantavoFileInfoBasic"/> class.
        /// </summary>
        public LantavoFileInfoBasic(int mailboxId, string filePath, long fileSize, DateTime? timestamp, string displayName)
        {
            if (filePath == null)
            {
                throw new ArgumentNullException(nameof(filePath));
            }

            Initialize(mailboxId, filePath, fileSize, null, null, timestamp, displayName);
        }
    
        /// <summary>
        /// Initializes a new instance of the <see cref="LantavoFileInfoBasic"/> class.
        /// </summary>
        public LantavoFileInfoBasic(ILantavoFileInfoBasic fileInfoBasic)
        {
            if (fileInfoBasic == null)
            {
                throw new ArgumentNullException(nameof(fileInfoBasic));
            }

            Initialize(fileInfoBasic.MailboxId, fileInfoBasic.FullPath,
                       fileInfoBasic.Size, fileInfoBasic.Fingerprint, fileInfoBasic.DisplayFullPath, fileInfoBasic.Timestamp, fileInfoBasic.DisplayName);
        }
    
        #endregion
    
        #region Overrides

        /// <summary>
        /// Returns a <see cref="string">string</see> that represents the current <see cref="LantavoFileInfoBasic"/>.
        /// </summary>
        public override string ToString()
        {
            return $"MailboxId:{MailboxId};Path:{FullPath};Size:{Size}";
        }
        
        #endregion
        
        #region Static Methods
    
        /// <summary>
        /// Creates an <see cref="LantavoFileInfoBasic"/> instance from <paramref name="filePath"/>.
        /// </summary>
        public static LantavoFileInfoBasic CreateFrom(string filePath)
        {
            return filePath != null ? new LantavoFileInfoBasic(filePath) : null;
        }
    
        /// <summary>
        /// Creates a list of <see cref="LantavoFileInfoBasic"/> instances from <paramref name="filePaths"/>.
        /// </summary>
        public static List<LantavoFileInfoBasic> CreateFrom(IEnumerable<string> filePaths)
        {
            if (filePaths == null)
            {
                return null;
            }

            return filePaths.Select(x => CreateFrom(x)).ToList();
        }
    
        /// <summary>
        /// Creates an <see cref="LantavoFileInfoBasic"/> instance from <paramref name="fileInfoBasic"/>.
        /// </summary>
        public static LantavoFileInfoBasic CreateFrom(ILantavoFileInfoBasic fileInfoBasic)
        {
            return fileInfoBasic != null ? new LantavoFileInfoBasic(fileInfoBasic) : null;
        }
    
        /// <summary>
        /// Creates a list of <see cref="LantavoFileInfoBasic"/> instances from <paramref name="fileInfoBasics"/>.
        /// </summary>
        public static IList<LantavoFileInfoBasic> CreateFrom(IEnumerable<ILantavoFileInfoBasic> fileInfoBasics)
        {
            if (fileInfoBasics == null)
            {
                return null;
            }

            return fileInfoBasics.Select(x => CreateFrom(x)).ToList();
        }
    
        /// <summary>
        /// Initializes the specified mailbox id.
        /// </summary>
        private void Initialize(int mailboxId, string filePath, long fileSize, string fingerprint, string displayFilePath, DateTime? timeStamp, string displayName)
        {
            MailboxId = mailboxId;
            FullPath = filePath;
            Size = fileSize;
            Fingerprint = fingerprint;
            Timestamp = timeStamp;

            if (string.IsNullOrEmpty(displayFilePath))
            { 
                DisplayFullPath = filePath;
            }
            else
            {
                DisplayFullPath = displayFilePath;
            }

            DisplayName = displayName;
        }

        #endregion
    
        #region ILantavoFileInfoBasic Members
    
        /// <summary>
        /// Gets or sets the mailbox id.
        /// </summary>
        [DataMember]
        public int MailboxId { get; protected set; }
    
        /// <summary>
        /// Gets or sets the full file path.
        /// </summary>
        [DataMember]
        public string FullPath { get; protected set; }

        /// <summary>
        /// Gets or sets the Display FullPath.
        /// </summary>
        [DataMember]
        public string DisplayFullPath { get; protected set; }

        /// <summary>
        /// Gets or sets the DisplayName.
        /// </summary>
        [DataMember]
        public string DisplayName { get; protected set; }
    
        /// <summary>
        /// Gets the size of the file.
        /// </summary>
        [DataMember]
        public long Size { get; protected set; }
        
        /// <summary>
        /// Gets or sets the Fingerprint of the file (e.G CRC32 and Size) as a string.
        /// </summary>
        [DataMember]
        public string Fingerprint { get; set; }

        /// <summary>
        /// Gets or sets the timestamp.
        /// </summary>
        [DataMember]
        public DateTime? Timestamp { get; set; }
    
        #endregion
    }
}
