namespace De.Lantavo.Common
{
	/// <summary>
	/// Scanner status of hardware.
	/// </summary>
	public enum LantavoScannerHardwareStatus 
	{
		/// <summary> No valid definition for hardware status.</summary>
		Unknown, 
		/// <summary> Scanner hardware is ready. </summary>
		ScannerReady,		
		/// <summary> Scanner hardware is busy. </summary>
		ScannerHardwareBusy,		
		/// <summary> General hardware error of scanner.</summary>
		ScannerHardwareError, 
		/// <summary> Scanner is not accessible.</summary>
		ScannerNotAccessible,	
		/// <summary> Document jam in scanner's feeder.</summary>
		ScannerDocumentJam,		
		/// <summary> Scanner is in sleep mode. </summary>
		ScannerSleepMode,		
		/// <summary> Scanner hardware is initializing. </summary>
		ScannerInitializing,	
		/// <summary> Die Scandaten des gescannten Dokuments wurden noch nicht an den PC übertragen, es bleibt aber nichts mehr im Vorlageneinzug stehen.</summary>
		ScannerLowerDocu		
	};
}
