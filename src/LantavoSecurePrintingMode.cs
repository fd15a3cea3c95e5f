/*
 * What secure printing requires: nothing, a user, or a secure token.
 */
namespace De.Lantavo.Common
{
    public enum LantavoSecurePrintingMode
    {
        None,
        RequireUser,
        RequireSecureToken
    }
}
