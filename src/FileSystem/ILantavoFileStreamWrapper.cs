using System;
using System.IO;

namespace De.Lantavo.Common.FileSystem
{
    public interface ILantavoFileStreamWrapper : IDisposable
    {
        /// <summary>
        /// <see cref="FileStream.Read"/>
        /// </summary>
        /// <returns>The number of bytes read. Return 0 if end of stream. Maximum buffer.Length</returns>
        int Read(byte[] array, int offset, int count);
        
        /// <summary>
        /// <see cref="FileStream.ReadByte"/>
        /// </summary>
        /// <returns>Returns value of the byte</returns>
        byte ReadByte();

        long Position { get; set; }

        void Write(byte[] array, int offset, int count);

        void SetLength(long length);
    }
}
