using System;

namespace De.Lantavo.Common.FileSystem
{
    /// <summary>
    /// Similar to <see cref="System.IO.FileShare"/>
    /// </summary>
    [Flags]
    public enum LantavoFileShare
    {
        None = 0,
        Read = 1,
        Write = 2,
        ReadWrite = 3,
        Delete = 4,
        Inheritable = 16
    }
}
