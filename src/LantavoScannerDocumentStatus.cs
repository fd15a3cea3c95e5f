namespace De.Lantavo.Common
{
	/// <summary> Scanner document status. </summary>
	public enum LantavoScannerDocumentStatus 
	{
		/// <summary> No valid definition for document status. </summary>
		Unknown, 
		/// <summary> Document not loaded in scanner. </summary>
		DocumentNotLoaded, 
		/// <summary> Document drawing in scanner. </summary>
		DocumentLoading, 
		/// <summary> Document was drawn in scanner. </summary>
		DocumentLoaded, 
		/// <summary> Laden falsh eingezogen worden. </summary>
		DocumentIncorrect, 
		/// <summary> Es wurde auf ein weiteres Dokument gewechselt. (Nicht bei Flachbett-Scannern)</summary>
		DocumentChanged, 
		/// <summary> End of document. (Nur bei Flachbett-Scannern) </summary>
		DocumentEndOfMedia 
	};
}
