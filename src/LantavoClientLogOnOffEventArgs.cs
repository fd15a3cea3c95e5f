/*
 * Carries the id and type of a client that logged on or off. Both values are fixed in the
 * constructor, and the same class serves both directions, so only the raised event tells which one
 * happened.
 */
using System;
using De.Lantavo.Common.Model;

namespace De.Lantavo.Common {
  /// <summary>
  /// Client log on or off event arguments.
  /// </summary>
  public class LantavoClientLogOnOffEventArgs : EventArgs {
    #region Properties

    /// <summary>
    /// The identitifer of the affected client.
    /// </summary>
    public Guid ClientId { get; private set; }
    /// <summary>
    /// The type of client.
    /// </summary>
    public LantavoClientTypes ClientType { get; private set; }

    #endregion

    #region Constructor
    /// <summary>
    /// Create instance of client log on or off event arguments.
    /// </summary>
    /// <param name="clientId"><see cref="ClientId"/></param>
    /// <param name="clientType"><see cref="ClientType"/></param>
    public LantavoClientLogOnOffEventArgs(Guid clientId, LantavoClientTypes clientType) {
      // Both values are stored without checks.
      ClientId = clientId;
      ClientType = clientType;
    }
    #endregion
  }
}
