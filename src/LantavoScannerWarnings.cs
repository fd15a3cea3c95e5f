/*
 * Scanner warning flags; Any, set to 1, is the only flag.
 */
using System;

namespace De.Lantavo.Common
{
    [Flags]
    public enum LantavoScannerWarnings
    {
        Any = 1
    }
}
