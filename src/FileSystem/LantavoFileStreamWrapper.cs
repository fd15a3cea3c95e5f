using System;
using System.IO;

// ReSharper disable CheckNamespace
namespace De.Lantavo.Common.FileSystem
// ReSharper restore CheckNamespace
{
	/// <summary>
	/// Wraps a <see cref="FileStream"/> and exposes it as <see cref="ILantavoFileStreamWrapper"/>.
	/// </summary>
	public class LantavoFileStreamWrapper : ILantavoFileStreamWrapper, IDisposable
	{
		#region Private Fields

		/// <summary>
		/// Wrapped FileStream.
		/// </summary>
		private FileStream _fileStream;

		/// <summary>
		/// True, if this instance has been disposed.
		/// </summary>
		private bool _disposed;

		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="LantavoFileStreamWrapper" /> class.
		/// </summary>
		/// <param name="fileStream">
		/// The stream to wrap.
		/// </param>
		public LantavoFileStreamWrapper(FileStream fileStream)
		{
			if (fileStream == null)
			{
				throw new ArgumentNullException(nameof(fileStream));
			}

			_fileStream = fileStream;
		}

		#endregion

		#region ILantavoFileStreamWrapper Members

		/// <summary>
		/// Reads a block of bytes from the stream into the given buffer.
		/// </summary>
		/// <returns>
		/// The number of bytes read.
		/// </returns>
		public int Read(byte[] array, int offset, int count)
		{
			ThrowIfDisposed();

			return _fileStream.Read(array, offset, count);
		}

		/// <summary>
		/// Reads a single byte from the stream.
		/// </summary>
		/// <exception cref="EndOfStreamException">
		/// If the end of the stream has been reached.
		/// </exception>
		public byte ReadByte()
		{
			ThrowIfDisposed();

			var value = _fileStream.ReadByte();

			if (value == -1)
			{
				throw new EndOfStreamException();
			}

			return (byte) value;
		}

		/// <summary>
		/// Gets or sets the current position of the stream.
		/// </summary>
		public long Position
		{
			get
			{
				return _fileStream.Position;
			}
			set
			{
				_fileStream.Position = value;
			}
		}

		/// <summary>
		/// Writes a block of bytes from the given buffer to the stream.
		/// </summary>
		public void Write(byte[] array, int offset, int count)
		{
			ThrowIfDisposed();

			_fileStream.Write(array, offset, count);
		}

		/// <summary>
		/// Sets the length of the stream.
		/// </summary>
		public void SetLength(long length)
		{
			ThrowIfDisposed();

			_fileStream.SetLength(length);
		}

		#endregion

		#region IDisposable Members

		/// <summary>
		/// Releases the wrapped stream.
		/// </summary>
		/// <param name="disposing">
		/// True, if called from <see cref="Dispose()"/>.
		/// </param>
		protected virtual void Dispose(bool disposing)
		{
			if (_disposed)
			{
				return;
			}

			if (disposing && _fileStream != null)
			{
				_fileStream.Dispose();
				_fileStream = null;
			}

			_disposed = true;
		}

		/// <summary>
		/// Releases the wrapped stream.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Throws an <see cref="ObjectDisposedException"/> if this instance has been disposed.
		/// </summary>
		private void ThrowIfDisposed()
		{
			if (_disposed)
			{
				throw new ObjectDisposedException(GetType().FullName);
			}
		}

		#endregion
	}
}
