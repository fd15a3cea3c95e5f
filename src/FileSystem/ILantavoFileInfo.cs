/*
 * Describes a file that can be queried, refreshed, opened, created, copied, moved or deleted, with
 * streams returned as ILantavoFileStreamWrapper.
 */
namespace De.Lantavo.Common.FileSystem
{
    public interface ILantavoFileInfo : ILantavoFileInfoBasic
    {
        bool Exists { get; }

        string Extension { get; }

        bool IsReadOnly { get; set; }

        string Name { get; }

        string DirectoryName { get; }
            
        void Delete();

        void Refresh();

        /// <summary>
        /// The mode, access and share values have the same numbers as System.IO FileMode,
        /// FileAccess and FileShare, so they map one to one.
        /// </summary>
        ILantavoFileStreamWrapper Open(LantavoFileMode mode, LantavoFileAccess access, LantavoFileShare share);

        ILantavoFileInfo CopyTo(string destinationFileName, bool overwrite);

        ILantavoFileStreamWrapper Create();

        void MoveTo(string destinationFileName);

        ILantavoFileStreamWrapper OpenRead();

        ILantavoFileStreamWrapper OpenWrite();
    }
}
