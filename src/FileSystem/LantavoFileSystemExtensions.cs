using System;
using System.IO;

// ReSharper disable CheckNamespace
namespace De.Lantavo.Common.FileSystem
// ReSharper restore CheckNamespace
{
    /// <summary>
    /// <see cref="LantavoFileSystemExtensions"/>.
    /// </summary>
    public static class LantavoFileSystemExtensions
    {
        #region Extension Methods
    
        /// <summary>
        /// Converts <see cref="LantavoFileMode"/> to <see cref="FileMode"/>.
        /// </summary>
        public static FileMode Convert(this LantavoFileMode value)
        {
            return LantavoNewToolsPortable.Convert<LantavoFileMode, FileMode>(value);
        }
    
        /// <summary>
        /// Converts <see cref="LantavoFileAccess"/> to <see cref="FileAccess"/>.
        /// </summary>
        public static FileAccess Convert(this LantavoFileAccess value)
        {
            return LantavoNewToolsPortable.Convert<LantavoFileAccess, FileAccess>(value);
        }
    
        /// <summary>
        /// Converts <see cref="LantavoFileShare"/> to <see cref="FileShare"/>.
        /// </summary>
        public static FileShare Convert(this LantavoFileShare value)
        {
            // By name, as the other conversions; a [Flags] value may combine several names ("Read, Delete").
            return (FileShare)Enum.Parse(typeof(FileShare), value.ToString());
        }
        
        #endregion
    }
}
