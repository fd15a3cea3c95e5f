/*
 * Combinable power-save timer flags; both timers together give 3.
 */
using System;

namespace De.Lantavo.Common
{
    [Flags]
    public enum ScpPowerSaveTimerTypes
    {
        None = 0,
        IdleTimer = 1,
        UpDownTimer = 2
    }
}
