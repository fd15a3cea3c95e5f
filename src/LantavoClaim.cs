/*
 * Pairs a claim type, a resource and a right into one serializable value. All three are fixed at
 * construction; the private setters leave them writable only by the class itself and by data
 * contract serialization. The resource is typed as object, so DataContractSerializer can handle
 * only values whose runtime type it knows. Two static fields supply the claim type strings used
 * for version and authentication claims.
 */
using System;
using System.Runtime.Serialization;


namespace De.Lantavo.Common {
  /// <summary>
  /// Represents a claim about a resource. A claim contains the resource (for instance x:x:x:System:SettingsDataBean),
  /// a "right" (ie Client) and a type for the claim (ie http://schemas.xmlsoap.org/ws/2005/05/identity/right/possessproperty)
  /// </summary>
  [DataContract]
  public class LantavoClaim {
    #region Properties
    /// <summary>
    /// The Claim Type - example: http://schemas.xmlsoap.org/ws/2005/05/identity/claims/spn
    /// </summary>
    [DataMember]
    public String ClaimType { get; private set; }

    /// <summary>
    /// The resource we are describing. This does not have to be an actual class, but can made up - example: 'System'
    /// </summary>
    [DataMember]
    public Object Resource { get; private set; }

    /// <summary>
    /// How the resource is utilized - example http://schemas.xmlsoap.org/ws/2005/05/identity/right/possessproperty
    /// </summary>
    [DataMember]
    public String Right { get; private set; }
    #endregion

    #region Constructor
    /// <summary>
    /// Standard Constructor
    /// </summary>
    /// <param name="claimType">The claim type.</param>
    /// <param name="resource">The resource.</param>
    /// <param name="right">The right.</param>
    public LantavoClaim(String claimType, Object resource, String right) {
      // Nothing is validated, and each argument, null included, is stored exactly as given.
      ClaimType = claimType;
      Resource = resource;
      Right = right;
    }
    #endregion

    #region Statics
    /// <summary>
    /// The claim type for the check of the version.
    /// </summary>
    public static readonly String VersionClaimType = "http://www.kip.com/claims/version";

    /// <summary>
    /// The claim type for the authentication.
    /// </summary>
    public static readonly String AuthenticationClaimType = "http://www.kip.com/claims/authentication";
    #endregion
  }
}
