/*
 * Scanner error flags as powers of two, combinable into one value.
 */
using System;

namespace De.Lantavo.Common
{
    [Flags]
    public enum LantavoScannerErrors
    {
        ScannerHardwareError = 1,
        ScannerNotAccessible = 2,
        ScannerDocumentJam = 4,
        ScannerLowerDocu = 8
    }
}
