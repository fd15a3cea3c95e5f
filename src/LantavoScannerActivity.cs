/*
 * Scanner activity bit flags; each value is a power of two, so several activities can combine.
 */
using System;
namespace De.Lantavo.Common
{
	[Flags]
	public enum LantavoScannerActivity 
	{
		None = 0, 
		ButtonScanRequestPressed = 1, 
		ScannerReady = 2, 
		ScannerHardwareBusy = 4, 
		ScannerSleepMode = 8, 
		ScannerInitializing = 16,
	};
}
