using System;
using System.IO;
using System.Text;

namespace De.Lantavo.Common
{
	/// <summary>
	/// A byte buffer of fixed size with an encoding, which reads parts of a stream and gives them back as text.
	/// </summary>
	public abstract class LantavoBuffer : IDisposable
	{
		/// <summary>
		/// The number of bytes the buffer holds.
		/// </summary>
		public const int BufferSize = 4096;

		private byte[] _buffer = new byte[BufferSize];

		/// <summary>
		/// Creates a buffer.
		/// </summary>
		/// <param name="encodingName">The name of the encoding of the text in the buffer.</param>
		/// <param name="useStringCollector">If true, <see cref="CollectedString"/> gathers the text of every part read.</param>
		protected LantavoBuffer(string encodingName, bool useStringCollector)
		{
			Encoding = Encoding.GetEncoding(encodingName);
			if (useStringCollector)
			{
				CollectedString = new StringBuilder();
			}
		}

		/// <summary>
		/// The encoding of the text in the buffer.
		/// </summary>
		public Encoding Encoding { get; }

		/// <summary>
		/// The number of bytes in the buffer.
		/// </summary>
		public int ReadWriteCount { get; private set; }

		/// <summary>
		/// The text of every part read so far, or null when the buffer was created without string collector.
		/// </summary>
		public StringBuilder CollectedString { get; }

		/// <summary>
		/// The bytes in the buffer as text in <see cref="Encoding"/>.
		/// </summary>
		public string BufferAsEncodedString
		{
			get { return Encoding.GetString(Bytes, 0, ReadWriteCount); }
		}

		private byte[] Bytes
		{
			get { return _buffer ?? throw new ObjectDisposedException(GetType().Name); }
		}

		/// <summary>
		/// Empties the buffer.
		/// </summary>
		public void Reset()
		{
			Array.Clear(Bytes, 0, ReadWriteCount);
			ReadWriteCount = 0;
		}

		/// <summary>
		/// Adds a byte to the buffer.
		/// </summary>
		/// <returns>false when the buffer is full with this byte and has no room for the next one.</returns>
		public bool AddByte(byte value)
		{
			Bytes[ReadWriteCount++] = value;
			return ReadWriteCount < Bytes.Length;
		}

		/// <summary>
		/// Empties the buffer and reads the next part of a stream into it.
		/// </summary>
		/// <param name="stream">The stream to read from.</param>
		/// <param name="maxReadCount">The maximum number of bytes to read.</param>
		/// <returns>The number of bytes read; 0 at the end of the stream.</returns>
		/// <exception cref="IOException">Unable to read from the stream.</exception>
		/// <exception cref="ObjectDisposedException">The buffer has been disposed already.</exception>
		protected long ReadNextPart(Stream stream, uint maxReadCount)
		{
			if (stream == null)
			{
				throw new ArgumentNullException(nameof(stream));
			}
			Reset();
			ReadWriteCount = stream.Read(Bytes, 0, (int)Math.Min(maxReadCount, (uint)Bytes.Length));
			CollectedString?.Append(BufferAsEncodedString);
			return ReadWriteCount;
		}

		public void Dispose()
		{
			_buffer = null;
		}
	}
}
