/*
 * Decides whether a claim set grants a feature. The answer is true only when some claim's Resource
 * text equals featureKey exactly, comparing case by case, and that claim's Right is
 * "FeaturePermitted". A null set or a blank key returns false.
 */
namespace De.Lantavo.Common {
  using System.Collections.Generic;
  using System.Linq;

  public static class LantavoSecurityExtensions {
    public static bool IsAllowed(this IEnumerable<LantavoClaim> claimSet, string featureKey) {
      var canExecute = false;

      if (claimSet != null) {
        if (string.IsNullOrWhiteSpace(featureKey) != true) {
          canExecute = claimSet.Any(q => (q.Resource.ToString() == featureKey)
                                         && (q.Right == "FeaturePermitted")
                                         );
        }
      }

      return canExecute;
    }
  }
}
