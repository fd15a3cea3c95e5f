/*
 * SNMP user authentication protocols: none, MD5 or SHA-1.
 */
namespace De.Lantavo.Common
{
    public enum LantavoSnmpUserAuthenticationProtocol
    {
        None,
        Md5,
        Sha1
    }
}
