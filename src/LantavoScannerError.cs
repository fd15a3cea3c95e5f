/*
 * Scanner error bit flags; each power of two combines with the others.
 */
namespace De.Lantavo.Common
{
	[System.Flags]
	public enum LantavoScannerError
	{
		None = 0,
		ScannerHardwareError = 1,		// general hardware error
		ScannerNotAccessible = 2,
		ScannerDocumentJam = 4,
		ScannerLowerDocu = 8
	};
}
