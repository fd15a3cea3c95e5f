/*
 * Separator fields as power-of-two flags, so several can be combined in one value.
 */
using System;

namespace De.Lantavo.Common
{
    [Flags]
    public enum LantavoSeparatorFields
    {
        SetNumber = 1,
        JobNumber = 2,
        UserName = 4,
        FileName = 8,
        TotalOutput = 16,
        JobName = 32
    }
}
