/*
 * States of the document in the scanner, from not loaded to end of media.
 */
namespace De.Lantavo.Common
{
    public enum LantavoScannerDocumentState
    {
        Unknown,
        DocumentNotLoaded,
        DocumentLoading,
        DocumentLoaded,
        DocumentIncorrect,
        DocumentChanged,
        DocumentEndOfMedia
    }
}
