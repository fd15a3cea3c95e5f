using System;

namespace De.Lantavo.Common
{
    [Flags]
    public enum ScpQualities // -> OBSOLETE: status is replaced with 'device state'
	{
		Unknown = 0,

		HoldPrint = 1 << 0,
		CancelPrint = 1 << 2,
		Pause = 1 << 3,
		Partialprint = 1 << 4
	}
}
