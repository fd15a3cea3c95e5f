/*
 * Carries the id of a changed target and the kind of change. Both values are set once in the
 * constructor and are read-only afterwards.
 */
using System;
using De.Lantavo.Common.Model;

namespace De.Lantavo.Common {
  /// <summary>
  /// <see cref="EventArgs"/> for when a target has changed.
  /// </summary>
  public class LantavoTargetChangedEventArgs : EventArgs {
    #region Properties
    /// <summary>
    /// The identifier of the target.
    /// </summary>
    public Int64 TargetId { get; private set; }
    /// <summary>
    /// The type of of change.
    /// </summary>
    public LantavoTargetChangeTypes ChangeType { get; private set; }
    #endregion

    #region Constructor
    /// <summary>
    /// Create instance of event arguments.
    /// </summary>
    /// <param name="targetId"><see cref="TargetId"/></param>
    /// <param name="changeType"><see cref="ChangeType"/></param>
    public LantavoTargetChangedEventArgs(Int64 targetId, LantavoTargetChangeTypes changeType) {
      // Both values are stored without checks; any id value and any change type value are
      // accepted.
      TargetId = targetId;
      ChangeType = changeType;
    }
    #endregion
  }
}
