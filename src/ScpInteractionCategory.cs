namespace De.Lantavo.Common
{
    public enum ScpInteractionCategory
    {
        Unknown,
        FileForAdd,
        FileForPrint,
        FileForTransfer,
        PreviewImage,
        StampImage,
        StampFont,
        ExtendedFileSizeDetection,
        ExtendedFileSizeDetectionInClient,
        TransferMailboxContent,
        UpdatePackage,
        FileForAddWithoutSizeDetection, // the calculation of the file length and its page sizes is not done (needed for example if there has to be performed a document conversion)
        GraphicsEngineInstall,
        DownloadJobFileSource,
        IccFile,
    }
}
