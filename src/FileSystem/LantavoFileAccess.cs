using System;

namespace De.Lantavo.Common.FileSystem
{
    /// <summary>
    /// Similar to <see cref="System.IO.FileAccess"/>
    /// </summary>
    [Flags]
    public enum LantavoFileAccess
    {
        Read = 1,
        Write = 2,
        ReadWrite = 3
    }
}
