/*
 * SSL usage choices for data contract serialization; Auto, NoSsl and Ssl follow Unknown at zero.
 */
using System.Runtime.Serialization;

namespace De.Lantavo.Common
{
    [DataContract]
    public enum LantavoSslUsage
    {
        [EnumMember]
        Unknown,

        [EnumMember]
        Auto,

        [EnumMember]
        NoSsl,

        [EnumMember]
        Ssl
    }
}
