/*
 * Names the four kinds of authentication handshake container; DataContract and EnumMember let WCF
 * serialize each member by its name.
 */
using System.Runtime.Serialization;

namespace De.Lantavo.Common
{
    [DataContract]
    public enum ScpAuthenticationHandshakeContainerType
    {
        [EnumMember]
        AuthenticationRequest,
        [EnumMember]
        AuthenticationResponse,
        [EnumMember]
        SignedMessage,
        [EnumMember]
        EncryptedMessage
    }
}
