/*
 * Trace level flags as powers of two; All is 255, every bit from Exception to Test.
 */
using System;

namespace De.Lantavo.Common
{
    [Flags]
    public enum LantavoTraceLevels
    {
        Zero = 0,
        Exception = 1,
        Error = 2,
        Warning = 4,
        Info = 8,
        Method = 16,
        Debug = 32,
        Dev = 64,
        Test = 128,
        All = 255
    }
}
