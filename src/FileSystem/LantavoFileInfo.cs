using System;
using System.IO;
using System.Security;
using De.Lantavo.Exceptions;

// ReSharper disable CheckNamespace
namespace De.Lantavo.Common.FileSystem
// ReSharper restore CheckNamespace
{
	/// <summary>
	/// Provides instance methods for the creation, copying, deletion, moving, and opening of files,  
	/// and aids in the creation of System.IO.FileStream objects. This class cannot be inherited.
	/// </summary>
	public sealed class LantavoFileInfo : ILantavoFileInfo
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="LantavoFileInfo" /> class,
		/// which acts as a wrapper for a file path.
		/// </summary>
		/// <param name="fileName">
		/// The fully qualified name of the new file, or the relative file name.
		/// </param>
		public LantavoFileInfo(string fileName) : this(fileName, null)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="LantavoFileInfo" /> class,
		/// which acts as a wrapper for a file path.
		/// </summary>
		/// <param name="fileName">
		/// The fully qualified name of the new file, or the relative file name.
		/// </param>
		/// <param name="fingerprint">
		/// The fingerprint of this file.
		/// </param>
		public LantavoFileInfo(string fileName, string fingerprint)
		{
			if (fileName == null)
			{
				throw new ArgumentNullException(nameof(fileName));
			}

			if (string.IsNullOrWhiteSpace(fileName))
			{
				throw new LantavoPathException(new ArgumentException("String is empty or consists exclusively of white-space characters.", nameof(fileName)));
			}

			try
			{
				_fileInfo = new FileInfo(fileName);
			}
			catch (SecurityException ex)
			{
				throw new LantavoAccessException(ex);
			}
			catch (UnauthorizedAccessException ex)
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
			catch (NotSupportedException ex)
			{
				throw new LantavoPathException(ex);
			}

			MailboxId = 5;
			Fingerprint = fingerprint;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="LantavoFileInfo" /> class,
		/// which acts as a wrapper for a file path.
		/// </summary>
		/// <param name="fileInfo">
		/// An ILantavoFileInfo containing the fully qualified name of the new file, or the relative file name.
		/// </param>
		public LantavoFileInfo(FileInfo fileInfo) : this(fileInfo, null)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="LantavoFileInfo" /> class,
		/// which acts as a wrapper for a file path.
		/// </summary>
		/// <param name="fileInfo">
		/// An ILantavoFileInfo containing the fully qualified name of the new file, or the relative file name.
		/// </param>
		/// <param name="fingerprint">
		/// The fingerprint.
		/// </param>
		public LantavoFileInfo(FileInfo fileInfo, string fingerprint)
		{
			if (fileInfo == null)
			{
				throw new ArgumentNullException(nameof(fileInfo));
			}

			_fileInfo = fileInfo;
			MailboxId = 5;
			Fingerprint = fingerprint;
		}

		#endregion

		#region Private Fields

		/// <summary>
		/// Wrapped FileInfo.
		/// </summary>
		private readonly FileInfo _fileInfo;

		#endregion

		#region ILantavoFileInfo Members

		/// <summary>
		/// Defines a MailboxId (File System = 5).
		/// </summary>
		/// <returns>
		/// File System = 5
		/// </returns>
        public int MailboxId { get; }
		/// <summary>
		/// Gets the complete path to this file.
		/// </summary>
		/// <returns>
		/// The complete path to this file.
		/// </returns>
		public string FullPath
		{
			get
			{
				try
				{
					return _fileInfo.FullName;
				}
				catch (SecurityException ex)
				{
					throw new LantavoAccessException(ex);
				}
				catch (PathTooLongException ex)
				{
					throw new LantavoPathException(ex);
				}
			}
		}

		/// <summary>
		/// Gets the Display FullPath (the same like FullPath).
		/// </summary>
		/// <returns>
		/// Display FullPath.
		/// </returns>
		public string DisplayFullPath => FullPath;

        /// <summary>
		/// Gets the Display Name (Name without path).
		/// </summary>
		/// <returns>
		/// Display Name.
		/// </returns>
        public string DisplayName => Path.GetFileName(DisplayFullPath);

        /// <summary>
		/// Gets the size, in bytes, of this file.
		/// </summary>
		/// <returns>
		/// The size, in bytes, of this file.
		/// </returns>
        public long Size => _fileInfo.Length;

	    /// <summary>
		/// Gets or sets the Fingerprint (CRC32 and Filesize) of this file.
		/// </summary>
		public string Fingerprint { get; set; }

		/// <summary>
		/// Gets a value indicating whether a file exists.
		/// </summary>
	    /// <returns><c>true</c> if the file indicating whether a file exists; otherwise, <c>false</c>.</returns>
		public bool Exists => _fileInfo.Exists;

	    /// <summary>
		/// Gets the string representing the extension part of the file.
		/// </summary>
		/// <returns>
		/// A string containing the extension.
		/// </returns>
        public string Extension => _fileInfo.Extension;

		/// <summary>
		/// Gets or sets a value that determines if the current file is read only.
		/// </summary>
		/// <returns>
		/// <c>true</c> if the current file is read only; otherwise, <c>false</c>.
		/// </returns>
        public bool IsReadOnly
		{
			get
			{
				try
				{
					return _fileInfo.IsReadOnly;
				}
				catch (UnauthorizedAccessException ex)
				{
					throw new LantavoAccessException(ex);
				}
			}
			set
			{
				try
				{
					_fileInfo.IsReadOnly = value;
				}
				catch (UnauthorizedAccessException ex)
				{
					throw new LantavoAccessException(ex);
				}
			}
		}

		/// <summary>
		/// Gets the name of the file.
		/// </summary>
		/// <returns>
		/// The name of the file.
		/// </returns>
        public string Name => _fileInfo.Name;

	    /// <summary>
		/// Gets an instance of the parent directory.
		/// </summary>
		/// <returns>
		/// Instance of the parent directory.
		/// </returns>
        public DirectoryInfo Directory
		{
			get
			{
				try
				{
					return _fileInfo.Directory;
				}
				catch (SecurityException ex)
				{
					throw new LantavoAccessException(ex);
				}
				catch (DirectoryNotFoundException ex)
				{
					throw new LantavoPathException(ex);
				}
			}
		}

		/// <summary>
		/// Defines the timestamp of this file.
		/// </summary>
		/// <returns>
		/// The timestamp.
		/// </returns>
		public DateTime? Timestamp
		{
			get
			{
			    return _fileInfo.LastWriteTime;
			}
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException(nameof(value));
				}
				if (value != null)
				{
					_fileInfo.LastWriteTime = value.Value;
				}
			}
		}

		/// <summary>
		/// Gets a string representing the directory's full path.
		/// </summary>
		/// <returns>
		/// A string representing the directory's full path.
		/// </returns>
		/// <summary xml:lang="de">
		/// Ruft eine Zeichenfolge ab, die den vollständigen Pfad des Verzeichnisses darstellt.
		/// </summary>
		/// <returns xml:lang="de">
		/// Eine Zeichenfolge, die den vollständigen Pfad des Verzeichnisses darstellt.
		/// </returns>
		/// <exception cref="PathTooLongException">
		/// A file is being processed with a path and file name longer than the configured maximum length.
		/// </exception>
		/// <exception cref="SecurityException">
		/// The direction exists, but you do not have permission to view it.
		/// </exception>
		/// <permission cref="FileIOPermission">
		/// for permission to access the directory or its parent directories. Associated enumeration: <see cref="FileIOPermissionAccess.PathDiscovery" xml:lang="de" />.
		/// </permission>
		public string DirectoryName
		{
			get
			{
				try
				{
					return _fileInfo.DirectoryName;
				}
				catch (PathTooLongException ex)
				{
					throw new LantavoPathException(ex);
				}
				catch (SecurityException ex)
				{
					throw new LantavoAccessException(ex);
				}
			}
		}

		/// <summary>
		/// Gets or sets <see cref="FileAttributes"/> of the current file.
		/// </summary>
		/// <returns>
		/// <see cref="FileAttributes"/> of the file on the path.
		/// </returns>
		public FileAttributes Attributes
		{
			get
			{
				try
				{
					return _fileInfo.Attributes;
				}
				catch (SecurityException ex)
				{
					throw new LantavoAccessException(ex);
				}
				catch (ArgumentException ex)
				{
					throw new LantavoPathException(ex);
				}
				catch (DirectoryNotFoundException ex)
				{
					throw new LantavoPathException(ex);
				}
			}
			set
			{
				try
				{
					_fileInfo.Attributes = value;
				}
				catch (SecurityException ex)
				{
					throw new LantavoAccessException(ex);
				}
				catch (ArgumentException ex)
				{
					throw new LantavoPathException(ex);
				}
				catch (DirectoryNotFoundException ex)
				{
					throw new LantavoPathException(ex);
				}
			}
		}

		/// <summary>
		/// Permanently deletes a file.
		/// </summary>
		public void Delete()
		{
		    try
		    {
		        _fileInfo.Delete();
		    }
		    catch (SecurityException ex)
		    {
		        throw new LantavoAccessException(ex);
		    }
		    catch (UnauthorizedAccessException ex)
		    {
		        throw new LantavoAccessException(ex);
		    }
		}

	    /// <summary>
		/// Refreshes the state of the object.
		/// </summary>
		public void Refresh()
		{
		    _fileInfo.Refresh();
		}

	    /// <summary>
		/// Opens a <see cref="ILantavoFileStreamWrapper"/> with the specified <see cref="LantavoFileMode"/>,
		/// with the specified <see cref="LantavoFileAccess"/> and <see cref="LantavoFileShare"/>.
		/// </summary>
		/// <param name="mode">
		/// A <see cref="LantavoFileMode"/> value that specifies whether a file is created if one does not exist,
		/// and determines whether the contents of existing files are retained or overwritten.
		/// </param>
		/// <param name="access">
		/// A <see cref="LantavoFileAccess"/> value that specifies the operations that can be performed on the file.
		/// </param>
		/// <param name="share">
		/// A <see cref="LantavoFileShare"/> value specifying the type of access other threads have to the file.
		/// </param>
		/// <returns>
		/// An unshared <see cref="ILantavoFileStreamWrapper"/> object on the specified path 
        /// with read/write access with no sharing permitted.
		/// </returns>
		public ILantavoFileStreamWrapper Open(LantavoFileMode mode, LantavoFileAccess access, LantavoFileShare share)
		{
			try
			    {
			        return new LantavoFileStreamWrapper(_fileInfo.Open(mode.Convert(), access.Convert(), share.Convert()));
			    }
			    catch (SecurityException ex)
			    {
			        throw new LantavoAccessException(ex);
			    }
			    catch (UnauthorizedAccessException ex)
			    {
			        throw new LantavoAccessException(ex);
			    }
			    catch (ArgumentException ex)
			    {
			        throw new LantavoPathException(ex);
			    }
			    catch (DirectoryNotFoundException ex)
			    {
			        throw new LantavoPathException(ex);
			    }
		}

		/// <summary>
		/// Copies an existing file to a new file, allowing the overwriting of an existing file.
		/// </summary>
		/// <param name="destinationFileName">
		/// The fully qualified name of the new file, or the relative file name. Do not end the 
		/// file name with the directory separator character.
		/// </param>
		/// <param name="overwrite">True, if an existing file should be overwriten.</param>
		public ILantavoFileInfo CopyTo(string destinationFileName, bool overwrite)
		{
			if (destinationFileName == null)
			{
				throw new ArgumentNullException(nameof(destinationFileName));
			}

			if (string.IsNullOrWhiteSpace(destinationFileName))
			{
				throw new LantavoPathException(new ArgumentException("String is empty or consists exclusively of white-space characters.", nameof(destinationFileName)));
			}

			try
			{
				return new LantavoFileInfo(_fileInfo.CopyTo(destinationFileName, overwrite));
			}
			catch (SecurityException ex)
			{
				throw new LantavoAccessException(ex);
			}
			catch (UnauthorizedAccessException ex)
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
			catch (NotSupportedException ex)
			{
				throw new LantavoPathException(ex);
			}
			catch (DirectoryNotFoundException ex)
			{
				throw new LantavoPathException(ex);
			}
		}

		/// <summary>
		/// Creates a file.
		/// </summary>
        /// <returns>
		/// <see cref="ILantavoFileStreamWrapper"/>
		/// </returns>
		public ILantavoFileStreamWrapper Create()
		{
			return new LantavoFileStreamWrapper(_fileInfo.Create());
		}

		/// <summary>
		/// Moves a specified file to a new location and view the new file name.
		/// </summary>
		/// <param name="destinationFileName">
		/// The path to move the file to, which can specify a different file name.
		/// </param>
		public void MoveTo(string destinationFileName)
		{
			if (destinationFileName == null)
			{
				throw new ArgumentNullException(nameof(destinationFileName));
			}

			if (string.IsNullOrWhiteSpace(destinationFileName))
			{
				throw new LantavoPathException(new ArgumentException("String is empty or consists exclusively of white-space characters.", nameof(destinationFileName)));
			}

			try
			{
				_fileInfo.MoveTo(destinationFileName);
			}
			catch (SecurityException ex)
			{
				throw new LantavoAccessException(ex);
			}
			catch (UnauthorizedAccessException ex)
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
			catch (NotSupportedException ex)
			{
				throw new LantavoPathException(ex);
			}
		}

		/// <summary>
		/// Opens the file as a read-only <see cref="ILantavoFileStreamWrapper"/>.
		/// </summary>
		/// <exception cref="LantavoAccessException">
		/// If access to the file is denied.
		/// </exception>
		/// <returns>
		/// <see cref="ILantavoFileStreamWrapper"/>
		/// </returns>
		public ILantavoFileStreamWrapper OpenRead()
		{
			try
			{
				return new LantavoFileStreamWrapper(_fileInfo.OpenRead());
			}
			catch (UnauthorizedAccessException ex)
			{
				throw new LantavoAccessException(ex);
			}
		}

		/// <summary>
		/// Creates a <see cref="ILantavoFileStreamWrapper"/> with write permission to a new file.
		/// </summary>
		/// <exception cref="LantavoAccessException">
		/// If access to the file is denied.
		/// </exception>
		/// <returns>
		/// <see cref="ILantavoFileStreamWrapper"/>
		/// </returns>
		public ILantavoFileStreamWrapper OpenWrite()
		{
			try
			{
				return new LantavoFileStreamWrapper(_fileInfo.OpenWrite());
			}
			catch (UnauthorizedAccessException ex)
			{
				throw new LantavoAccessException(ex);
			}
		}

		#endregion
	}
}
