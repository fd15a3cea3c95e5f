/*
 * Describes a directory that reports its name, path, parent and root, lists its child directories
 * and files, and can be created or deleted.
 */
namespace De.Lantavo.Common.FileSystem
{
    public interface ILantavoDirectoryInfo
    {
        bool Exists { get; }

        string FullName { get; }

        string Name { get; }

        ILantavoDirectoryInfo Parent { get; }

        ILantavoDirectoryInfo Root { get; }

        ILantavoDirectoryInfo[] GetDirectories();

        ILantavoFileInfo[] GetFiles();

        void Create();

        bool DeleteContent(bool useSecureFileShredding);

        /// <summary>
        /// This overload adds a deleteFolder flag to the one above; both report their outcome as a
        /// bool.
        /// </summary>
        bool DeleteContent(bool useSecureFileShredding, bool deleteFolder);

        void Delete(bool recursive);
            
        void Delete();
    }
}
