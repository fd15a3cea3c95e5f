/*
 * Describes one entry of a browsable mailbox tree by extending the base file info with a display
 * path and file and root flags. Identity rests only on the mailbox ID and the ordinal full path,
 * and Equals and GetHashCode agree on that pair. Two entries that differ only in size, timestamp
 * or display name are therefore equal. CopyContentFrom overwrites every field, the identity fields
 * included, so afterwards the object compares equal to its source.
 */
using De.Lantavo.Common.FileSystem;
using System;
using System.Globalization;
using System.Runtime.Serialization;

namespace De.Lantavo.Common
{
    /// <summary>
    /// Used for everything that can be displayed inside a file tree that browses a mailbox
    /// </summary>
    [DataContract]
    public class LantavoMailboxObject : LantavoFileInfoBasic
    {
        /// <summary>
        /// true if this item represents a file, otherwise false if it is a folder.
        /// </summary>
        [DataMember]
        public bool IsFile { get; private set; }

        /// <summary>
        /// true if this item represents the mailbox root, otherwise false.
        /// </summary>
        [DataMember]
        public bool IsRoot { get; private set; }

        /// <summary>
        /// Instantiates a new instance of this class and copies all given parameters to the respective properties.
        /// </summary>
        /// <param name="mailboxId">ID of the responsible mailbox.</param>
        /// <param name="filePath">Value for <see cref="LantavoFileInfoBasic.FullPath"/></param>
        /// <param name="fileSize">Value for <see cref="LantavoFileInfoBasic.Size"/></param>
        /// <param name="displayFilePath">Value for <see cref="LantavoMailboxObject.DisplayFullPath"/></param>
        /// <param name="isFile">Value for <see cref="IsFile"/></param>
        /// <param name="isRoot">Value for <see cref="IsRoot"/></param>
        /// <param name="timestamp">Value for <see cref="LantavoFileInfoBasic.Timestamp"/></param>
        /// <param name="displayName">Value for <see cref="LantavoFileInfoBasic.DisplayName"/></param>
        public LantavoMailboxObject(int mailboxId, string filePath, long fileSize, string displayFilePath, bool isFile, bool isRoot, DateTime? timestamp, string displayName)
            : base(mailboxId, filePath, fileSize, timestamp, displayName)
        {
            DisplayFullPath = displayFilePath;
            IsFile = isFile;
            IsRoot = isRoot;
        }

        /// <inheritdoc/>
        public override string ToString()
        {
            return base.ToString();
        }

        /// <inheritdoc/>
        public override bool Equals(object obj)
        {
            if (obj != null && obj is LantavoMailboxObject mb)
            {
                // Only MailboxId and FullPath take part, and the path comparison is ordinal and
                // case-sensitive, so "Scan.pdf" and "scan.pdf" in the same mailbox are different
                // entries, while the same path in mailboxes 1 and 2 also differs.
                if (MailboxId.Equals(mb.MailboxId) && FullPath.Equals(mb.FullPath, StringComparison.Ordinal))
                {
                    return true;
                }
            }

            return false;
        }

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            // Builds the hash from the path with the invariant-culture ID appended, so any two
            // objects that pass Equals give the same string; for example FullPath "/in/a.pdf" and
            // ID 12 hash the text "/in/a.pdf12".
            return (FullPath + MailboxId.ToString(CultureInfo.InvariantCulture)).GetHashCode();
        }

        /// <summary>
        /// Takes over all values from the given <see cref="LantavoMailboxObject"/>.
        /// </summary>
        /// <param name="other">The <see cref="LantavoMailboxObject"/> holding the values to copy. Cannot be null.</param>
        public void CopyContentFrom(LantavoMailboxObject other)
        {
            if (other == null)
            {
                throw new ArgumentNullException(nameof(other));
            }

            // Every value is taken over, including FullPath and MailboxId, so the target's Equals
            // and GetHashCode change to those of the source; a copied object kept in a hash set or
            // dictionary key must be re-added.
            DisplayFullPath = other.DisplayFullPath;
            DisplayName = other.DisplayName;
            Fingerprint = other.Fingerprint;
            FullPath = other.FullPath;
            IsFile = other.IsFile;
            IsRoot = other.IsRoot;
            MailboxId = other.MailboxId;
            Size = other.Size;
            Timestamp = other.Timestamp;
        }
    }
}
