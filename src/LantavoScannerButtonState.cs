/*
 * Whether the scanner's scan request button is pressed, or Unknown.
 */
namespace De.Lantavo.Common
{
    public enum LantavoScannerButtonState
    {
        Unknown,
        ButtonNotPressed,
        ButtonScanRequestPressed
    }
}
