/*
 * Carries the printers reported as available when that list changes, stored once and read-only
 * afterwards.
 */
using System;
using System.Collections.Generic;
using De.Lantavo.Common.Model;

namespace De.Lantavo.Common {
  /// <summary>
  /// Event arguments for <see cref="ILantavoPrinterDevice.AvailablePrinterChanged"/>.
  /// </summary>
  public class LantavoAvailablePrinterChangedEventArgs : EventArgs {
    #region Properties
    /// <summary>
    /// The collection of printers available.
    /// </summary>
    public IEnumerable<ScpPrinterInfo> Printers { get; private set; }
    #endregion

    #region Constructor
    /// <summary>
    /// Create a <see cref="LantavoAvailablePrinterChangedEventArgs"/> instance.
    /// </summary>
    /// <param name="printers">The collection of printers available.</param>
    public LantavoAvailablePrinterChangedEventArgs(IEnumerable<ScpPrinterInfo> printers) {
      // The sequence is stored without copying and null is accepted. A lazy sequence is evaluated
      // again each time Printers is enumerated.
      Printers = printers;
    }
    #endregion
  }
}
