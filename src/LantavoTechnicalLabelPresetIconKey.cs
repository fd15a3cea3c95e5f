/*
 * Icon keys for technical label presets: none, all, or Unknown.
 */
namespace De.Lantavo.Common
{
    public enum LantavoTechnicalLabelPresetIconKey
    {
        Unknown,
        NoneLabel,
        AllLabel
    }
}
