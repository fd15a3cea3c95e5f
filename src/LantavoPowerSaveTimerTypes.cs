using System;

namespace De.Lantavo.Common
{
    [Flags]
    public enum LantavoPowerSaveTimerTypes
    {
        None = 0,
        IdleTimer = 1,
        UpDownTimer = 2
    }
}
