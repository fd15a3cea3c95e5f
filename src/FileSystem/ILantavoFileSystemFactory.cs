namespace De.Lantavo.Common.FileSystem
{
    /// <summary>
    /// Wraps the most used types and methods of <see cref="System.IO"/>.
    /// </summary>
    public interface ILantavoFileSystemFactory
    {
        ILantavoDirectoryInfo CreateDirectoryInfo(string directoryPath);

        ILantavoFileInfo CreateFileInfo(string fileName);

        string CalculateFileChecksum(string filePath);

        string CalculateFileFingerprint(string filePath);

        bool IsOnRemovableDevice(string filePath);
    }
}
