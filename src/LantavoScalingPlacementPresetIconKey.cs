/*
 * Icon keys for scaling and placement presets; only Unknown exists.
 */
namespace De.Lantavo.Common
{
    public enum LantavoScalingPlacementPresetIconKey
    {
        Unknown
    }
}
