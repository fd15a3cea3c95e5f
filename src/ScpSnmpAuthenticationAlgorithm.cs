/*
 * SNMP authentication algorithms MD5 and SHA, after the zero Unknown.
 */
namespace De.Lantavo.Common
{
    public enum ScpSnmpAuthenticationAlgorithm
    {
        Unknown,
        MD5,
        SHA
    }
}
