using System;
using System.IO;
using System.Linq;
using System.Security;
using De.Lantavo.Exceptions;

// ReSharper disable CheckNamespace
namespace De.Lantavo.Common.FileSystem
// ReSharper restore CheckNamespace
{
	/// <summary>
	/// Provides methods for creating, moving, and enumerating through directories and subdirectories. 
	/// This class cannot be inherited.
	/// </summary>
	public sealed class LantavoDirectoryInfo : ILantavoDirectoryInfo
	{
		#region Private Fields

		/// <summary>
		/// Wrapped DirectoryInfo.
		/// </summary>
		private readonly DirectoryInfo _directoryInfo;

		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="LantavoDirectoryInfo" /> class on the specified path.
		/// </summary>
		/// <param name="path">
		/// The path on which the directory information is created.
		/// </param>
		public LantavoDirectoryInfo(string path)
		{
			if (path == null)
			{
				throw new ArgumentNullException(nameof(path));
			}

			try
			{
				_directoryInfo = new DirectoryInfo(path);
			}
			catch (SecurityException ex)
			{
				throw new LantavoAccessException(ex);
			}
			catch (ArgumentException ex)
			{
				throw new LantavoPathException(ex);
			}
			catch (PathTooLongException ex)
			{
				throw new LantavoPathException(ex);
			}
			catch (IOException ex)
			{
				throw new LantavoIOException(ex);
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="LantavoDirectoryInfo" /> class,
		/// which acts as a wrapper for a <see cref="DirectoryInfo" />.
		/// </summary>
		/// <param name="directoryInfo">
		/// The directory information to wrap.
		/// </param>
		public LantavoDirectoryInfo(DirectoryInfo directoryInfo)
		{
			if (directoryInfo == null)
			{
				throw new ArgumentNullException(nameof(directoryInfo));
			}

			_directoryInfo = directoryInfo;
		}

		#endregion

		#region ILantavoDirectoryInfo Members

		/// <summary>
		/// Gets a value indicating whether the directory exists.
		/// </summary>
		/// <returns>
        /// True if the directory exists; otherwise, false.
		/// </returns>
        public bool Exists => _directoryInfo.Exists;

	    /// <summary>
		/// Gets a string representing the directory's full path.
		/// </summary>
		/// <returns>
		/// A string representing the directory's full path.
		/// </returns>
        public string FullName => _directoryInfo.FullName;

		/// <summary>
		/// Gets the name of this directory.
		/// </summary>
		/// <returns>
		/// The directory name.
		/// </returns>
        public string Name => _directoryInfo.Name;

	    /// <summary>
		/// Gets the parent directory of a specified subdirectory.
		/// </summary>
		/// <returns>
		/// An ILantavoDirectoryInfo containing the parent directory of this directory.
		/// </returns>
		public ILantavoDirectoryInfo Parent
		{
			get
			{
			    return _directoryInfo.Parent == null ? null : new LantavoDirectoryInfo(_directoryInfo.Parent);
			}
		}

	    /// <summary>
		/// Gets the root portion of a path.
		/// </summary>
		/// <returns>
		/// An ILantavoDirectoryInfo containing the root directory such as "C:\".
		/// </returns>
        public ILantavoDirectoryInfo Root => new LantavoDirectoryInfo(_directoryInfo.Root);

		/// <summary>
		/// Gets an array of directories in the current directory.
		/// </summary>
		/// <returns>
		/// An array containing ILantavoDirectoryInfo instances.
		/// </returns>
		public ILantavoDirectoryInfo[] GetDirectories()
		{
			try
			{
                return _directoryInfo.GetDirectories().Select(dir => new LantavoDirectoryInfo(dir)).ToArray();
			}
			catch (DirectoryNotFoundException ex)
			{
				throw new LantavoPathException(ex);
			}
			catch (SecurityException ex)
			{
				throw new LantavoAccessException(ex);
			}
			catch (UnauthorizedAccessException ex)
			{
				throw new LantavoAccessException(ex);
			}
			catch (IOException ex)
			{
				throw new LantavoIOException(ex);
			}
		}

		/// <summary>
		/// Returns a file list from the current directory.
		/// </summary>
		/// <returns>
		/// ILantavoFileInfo instances that represent the files in the current directory.
		/// </returns>
		public ILantavoFileInfo[] GetFiles()
		{
			try
			{
			    return _directoryInfo.GetFiles().Select(file => new LantavoFileInfo(file)).ToArray();
			}
			catch (DirectoryNotFoundException ex)
			{
				throw new LantavoPathException(ex);
			}
			catch (IOException ex)
			{
				throw new LantavoIOException(ex);
			}
			catch (UnauthorizedAccessException ex)
			{
				throw new LantavoAccessException(ex);
			}
		}

		/// <summary>
        /// Creates the directory.
		/// </summary>
		public void Create()
		{
			try
			{
				_directoryInfo.Create();
			}
			catch (IOException ex)
			{
				throw new LantavoIOException(ex);
			}
		}

		/// <summary>
		/// Deletes the content of the current directory.
		/// </summary>
		/// <param name="useSecureFileShredding">
		/// True, if secure file shredding should be used, false otherwise.
		/// </param>
		/// <returns>
		/// True, if the content was deleted successfully, false if some content could not be deleted.
		/// </returns>
		public bool DeleteContent(bool useSecureFileShredding)
		{
			return DeleteContent(useSecureFileShredding, false);
		}

		/// <summary>
		/// Deletes the content of the current directory.
		/// </summary>
		/// <param name="useSecureFileShredding">
		/// True, if secure file shredding should be used, false otherwise.
		/// </param>
		/// <param name="deleteFolder">
		/// True, if the content including this folder should be deleted, false otherwise.
		/// </param>
		/// <returns>
		/// True, if the content was deleted successfully, false if some content could not be deleted.
		/// </returns>
		public bool DeleteContent(bool useSecureFileShredding, bool deleteFolder)
		{
			var errorsOccured = false;

			// Delete all subdirectories by calling this method recursively

			try
			{
				foreach (var subDirectory in GetDirectories())
				{
					// With deleteFolder the recursive call also removes the subdirectory itself.
					if (!subDirectory.DeleteContent(useSecureFileShredding, deleteFolder))
					{
						errorsOccured = true;
					}
				}
			}
			catch (LantavoPathException)
			{
				errorsOccured = true;
			}
			catch (LantavoAccessException)
			{
				errorsOccured = true;
			}
			catch (LantavoIOException)
			{
				errorsOccured = true;
			}

			// Delete all files in the current directory

			try
			{
				var isSuccessful = true;

				foreach (var file in _directoryInfo.GetFiles())
				{
					try
					{
						// Delete using secure file shredding if requested
						LantavoNewTools.SecureOrNormalDeleteFile(file, useSecureFileShredding);
					}
					catch (LantavoOperationFailedException)
					{
						isSuccessful = false;
					}
				}

				if (isSuccessful)
				{
					if (deleteFolder)
					{
						// Delete this directory
						try
						{
							Delete();
						}
						catch (LantavoPathException)
						{
							errorsOccured = true;
						}
						catch (LantavoAccessException)
						{
							errorsOccured = true;
						}
						catch (LantavoIOException)
						{
							errorsOccured = true;
						}
					}
				}
				else
				{
					errorsOccured = true;
				}
			}
			catch (IOException)
			{
				errorsOccured = true;
			}
			catch (UnauthorizedAccessException)
			{
				errorsOccured = true;
			}

			return !errorsOccured;
		}

		/// <summary>
		/// Deletes a directory and its contents.
		/// </summary>
		/// <param name="recursive">
		/// True to remove directories, subdirectories, and files in path; otherwise, false.
		/// </param>
		public void Delete(bool recursive)
		{
			try
			{
				_directoryInfo.Delete(recursive);
			}
			catch (UnauthorizedAccessException ex)
			{
				throw new LantavoAccessException(ex);
			}
			catch (DirectoryNotFoundException ex)
			{
				throw new LantavoPathException(ex);
			}
			catch (IOException ex)
			{
				throw new LantavoIOException(ex);
			}
			catch (SecurityException ex)
			{
				throw new LantavoAccessException(ex);
			}
		}

		/// <summary>
		/// Deletes a directory and its contents.
		/// </summary>
		public void Delete()
		{
			try
			{
				_directoryInfo.Delete();
			}
			catch (UnauthorizedAccessException ex)
			{
				throw new LantavoAccessException(ex);
			}
			catch (DirectoryNotFoundException ex)
			{
				throw new LantavoPathException(ex);
			}
			catch (IOException ex)
			{
				throw new LantavoIOException(ex);
			}
			catch (SecurityException ex)
			{
				throw new LantavoAccessException(ex);
			}
		}

		#endregion
	}
}
