/*
 * SNMP user privacy (encryption) protocols, from none to AES-256.
 */
namespace De.Lantavo.Common
{
    public enum LantavoSnmpUserPrivacyProtocol
    {
        None,
        Des,
        TripleDes,
        Aes128,
        Aes192,
        Aes256
    }
}
