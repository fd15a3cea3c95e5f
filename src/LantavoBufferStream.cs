/*
 * Binds a buffer to the one stream given at construction and forwards every read of a next part to
 * the base class with that stream, so callers never pass the stream themselves. All reads are
 * synchronous. The parameterless read caps each part at a fixed default size, while the other
 * overload takes the cap from the caller. The encoding and string-collector choice are handed
 * unchanged to the base constructor.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;

namespace De.Lantavo.Common {
  /// <summary>
  /// Concrete buffer implementation directly using a stream for I/O data exchange.
  /// The I/O exchange is implemented synchronously.
  /// </summary>
  public class LantavoBufferStream : LantavoBuffer {
    #region Import/Export
    /// <summary>
    /// The maximum number of bytes read per part when no explicit read count is given.
    /// </summary>
    private const uint MAX_READ_SIZE_FOR_BUFFER_DATA = 128;

    /// <summary>
    /// The read and write stream.
    /// </summary>
    public Stream ReadWriteStream { get; private set; }

    #endregion

    #region Constructors
    /// <summary>
    /// Standard constructor creating a new buffer.
    /// </summary>
    /// <param name="encodingName">Encoding to use.</param>
    /// <param name="readWriteStream">Read and write stream.</param>
    /// <param name="useStringCollector">If true the bufferstream will use the stringcollector</param>
    public LantavoBufferStream(string encodingName, Stream readWriteStream, bool useStringCollector) : base(encodingName, useStringCollector) {
      // Requiring the stream here gives every later ReadNextPart call a source, and a missing
      // stream fails at construction instead of at the first read.
      if (readWriteStream == null) {
        throw new ArgumentNullException("readWriteStream");
      }
      // The setter is private, so the stream stays the same for the buffer's whole life.
      ReadWriteStream = readWriteStream;
    }
    #endregion

    #region buffer management helper functions
    /// <summary>
    /// Read the next part from the read stream to the buffer.
    /// </summary>
    /// <param name="maxReadCount">Maximum number of bytes to read. Note that this value is always respected - in contrast to
    ///   ReadWriteCount this value is the maximum number of bytes read).</param>
    /// <returns>The number of bytes read.</returns>
    /// <exception cref="IOException">Unable to read from the read stream.</exception>
    /// <exception cref="ObjectDisposedException">the buffer has been disposed already.</exception>
    public long ReadNextPart(uint maxReadCount) {
      // The caller's cap is passed through as given, so each call returns at most maxReadCount
      // bytes.
      return base.ReadNextPart(ReadWriteStream, maxReadCount);
    }


    /// <summary>
    /// Same as the overload above, but each part is capped at MAX_READ_SIZE_FOR_BUFFER_DATA, so one
    /// call reads at most 128 bytes.
    /// </summary>
    public long ReadNextPart() {
      return base.ReadNextPart(ReadWriteStream, MAX_READ_SIZE_FOR_BUFFER_DATA);
    }

    #endregion
  }

}
