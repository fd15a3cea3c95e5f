namespace De.Lantavo.Common
{
	/// <summary> Scan button status</summary>
	public enum LantavoScannerButtonStatus 
	{
		/// <summary> No valid definition for scanner button status.</summary>
		Unknown, 
		/// <summary> Scanner button not pressed. </summary>
		ButtonNotPressed, 
		/// <summary> Scanner button pressed. </summary>
		ButtonScanRequestPressed 
	};
}
