/*
 * Reasons for a shutdown, each marked EnumMember for data contract serialization.
 */
using System.Runtime.Serialization;

namespace De.Lantavo.Common
{
    [DataContract]
    public enum LantavoShutdownReason
    {
        [EnumMember]
        Unknown,

        [EnumMember]
        Update,

        [EnumMember]
        Restart
    }
}
