/*
 * Storage type flags, where All equals Local | Mailbox, which is 3.
 */
using System;

namespace De.Lantavo.Common
{
    [Flags]
    public enum ScpStorageTypes
    {
        None = 0,
        Local = 1 << 0,
        Mailbox = 1 << 1,
        All = Local | Mailbox,
    }
}
