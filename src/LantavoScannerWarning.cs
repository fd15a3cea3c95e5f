/*
 * Flags enum for scanner warnings that defines only None.
 */
using System;

namespace De.Lantavo.Common
{
	[Flags]
	public enum LantavoScannerWarning
	{
		None = 0
	};
}
