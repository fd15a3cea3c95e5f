/*
 * Carries the outcome of a share listing: either a share sequence with Error set to None, or an
 * error with Shares left null. Callers should check Error before reading Shares.
 */
using System;
using System.Collections.Generic;

namespace De.Lantavo.Common.FileSystem
{
  /// <summary>
  /// LantavoNetworkShareResult is used as a returnvalue when getting all network shares of pecific host.
  /// </summary>
  public class LantavoNetworkShareResult
  {
    #region public properties
    /// <summary>
    /// Gets the shares that are available on host.
    /// </summary>
    public IEnumerable<LantavoShare> Shares { get; }

    /// <summary>
    /// Gets the error, that occured when accesing the host.
    /// </summary>
    public LantavoNetworkShareError Error { get; }
    #endregion

    #region public methods

    /// <summary>
    /// Creates a new instance of LantavoNetworkShareResult.
    /// </summary>
    /// <param name="error">The error, that occured when reading the shares of the host.</param>
    public LantavoNetworkShareResult(LantavoNetworkShareError error)
    {
      // A numeric value of 0 is refused, so an error result always carries a nonzero error code.
      if ((int)error == 0)
      {
        throw new ArgumentException(LantavoNewToolsPortable.ExceptionFormat("'{0}' is not valid", error), nameof(error));
      }
      Shares = null;
      Error = error;
    }

    /// <summary>
    /// Creates a new instance of LantavoNetworkShareResult.
    /// </summary>
    /// <param name="shares">The shares, that are available on the host.</param>
    public LantavoNetworkShareResult(IEnumerable<LantavoShare> shares)
    {
      // A null sequence is refused, while an empty one is accepted and means no shares were read.
      Shares = shares ?? throw new ArgumentNullException(nameof(shares));
      Error = LantavoNetworkShareError.None;
    }
    #endregion
  }

}
