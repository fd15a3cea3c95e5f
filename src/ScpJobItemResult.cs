/*
 * Outcomes of a job item operation; Unknown is zero, Ok is one, and the remaining names describe
 * failures.
 */
namespace De.Lantavo.Common
{
    public enum ScpJobItemResult
    {
        Unknown,
        Ok,
        OpenFailed,
        ConstructFailed,
        StoreFailed,
        IdNotFound,
        FeatureNotAllowed,
        SecurityTokenInvalid,
        PermissionDenied,
    }
}
