/*
 * Upload allow list event flags; all three together give 1 + 2 + 4 = 7.
 */
using System;

namespace De.Lantavo.Common
{
    [Flags]
    public enum ScpUploadAllowListEventTypes
    {
        BasicConfiguration = 1 << 0,
        Access = 1 << 1,
        Protocol = 1 << 2,
    }
}
