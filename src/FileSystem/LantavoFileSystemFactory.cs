using System;
using System.Globalization;
using System.IO;

// ReSharper disable once CheckNamespace
namespace De.Lantavo.Common.FileSystem
// ReSharper restore CheckNamespace
{
    /// <summary>
    /// Implements function to create an <see cref="LantavoFileSystemFactory"/> instance.
    /// </summary>
	public class LantavoFileSystemFactory : ILantavoFileSystemFactory
	{
	    /// <summary>
	    /// Creates the directory information.
	    /// </summary>
	    public ILantavoDirectoryInfo CreateDirectoryInfo(string directoryPath)
	    {
	        if (directoryPath == null)
	        {
	            throw new ArgumentNullException(nameof(directoryPath));
	        }

	        return new LantavoDirectoryInfo(directoryPath);
	    }

	    /// <summary>
	    /// Creates the file information.
	    /// </summary>
	    public ILantavoFileInfo CreateFileInfo(string fileName)
	    {
	        if (fileName == null)
	        {
	            throw new ArgumentNullException(nameof(fileName));
	        }

	        return new LantavoFileInfo(fileName);
	    }
		
		/// <summary>
        /// Calculates the Checksum for a file.
		/// </summary>
		/// <param name="filePath">
		/// The Path of the file.
		/// </param>
		/// <returns>
		/// The Checksum of the file <paramref name="filePath"/>.
		/// </returns>
		public string CalculateFileChecksum(string filePath)
		{
			// CRC32 (IEEE polynomial, reflected), as eight lowercase hex digits.
			uint crc = 0xFFFFFFFF;
			using (var stream = File.OpenRead(filePath))
			{
				for (int value = stream.ReadByte(); value != -1; value = stream.ReadByte())
				{
					crc ^= (uint)value;
					for (int bit = 0; bit < 8; bit++)
					{
						crc = (crc >> 1) ^ (0xEDB88320u & (0u - (crc & 1u)));
					}
				}
			}
			return (~crc).ToString("x8", CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Calculates the Fingerprint for a file.
		/// </summary>
		/// <param name="filePath">The Path of the file.</param>
		/// <returns>The Checksum of the file <paramref name="filePath"/>.</returns>
		public string CalculateFileFingerprint(string filePath)
		{
			// The fingerprint is the CRC32 and the size of the file.
			return CalculateFileChecksum(filePath) + "_" + new FileInfo(filePath).Length.ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Determines whether the file is on a removable device.
		/// </summary>
        /// <returns>
        /// True if the file is on removable device; otherwise, False.
        /// </returns>
        public bool IsOnRemovableDevice(string filePath)
        {
            return LantavoNewTools.IsOnRemovableDevice(filePath);
        }
	}
}
