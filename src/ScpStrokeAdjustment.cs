/*
 * Stroke adjustment settings: Sr off, on, auto or auto-on, plus Plot and PlotFill.
 */
using System.ComponentModel.DataAnnotations;

namespace De.Lantavo.Common
{
    public enum ScpStrokeAdjustment
    {
        Unknown,
        SrOff,
        SrOn,
        SrAuto,
        SrAutoSrOn,
        Plot,
        PlotFill
    }
}
