/*
 * Job type flags; each member is a single bit, so values combine with bitwise OR, for example
 * ColorPrint | ConcurrentPrint is 64 + 256 = 320. No member has the value zero, so an empty set
 * has no name.
 */
using System;

namespace De.Lantavo.Common
{
    [Flags]
    public enum ScpJobTypes
    {
        Template = 1 << 0,
        MonoScan = 1 << 1,
        MonoCopy = 1 << 2,
        MonoPrint = 1 << 3,
        ColorScan = 1 << 4,
        ColorCopy = 1 << 5,
        ColorPrint = 1 << 6,
        InfoSheet = 1 << 7,
        ConcurrentPrint = 1 << 8,
        TemplateIsPrivate = 1 << 9,
        StoredJob = 1 << 10,
        CalibrationSheet = 1 << 11,
        ScanAlreadyHandled = 1 << 12,
        FileRenaming = 1 << 13,
    }
}
