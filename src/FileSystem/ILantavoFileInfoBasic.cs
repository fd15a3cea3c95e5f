using System;

namespace De.Lantavo.Common.FileSystem
{
    public interface ILantavoFileInfoBasic
    {
        int MailboxId { get; }

        /// <summary>
        /// For a Mailbox with <see cref="MailboxId"/> the full path will be something like:
        /// [Mailbox-{n}]:\Folder1\Folder2\FileName.ext
        /// </summary>
        string FullPath { get; }

        /// <summary>
        /// For a Mailbox with <see cref="MailboxId"/> display name will be something like:
        /// Folder2\FileName.ext
        /// </summary>
        string DisplayName { get; }

        /// <summary>
        /// For a Mailbox with <see cref="MailboxId"/> display full path will be something like:
        /// Folder1\Folder2\FileName.ext
        /// </summary>
        string DisplayFullPath { get; }

        long Size { get; }

        string Fingerprint { get; set; }

        DateTime? Timestamp { get; set; }
    }
}
