/*
 * States of a scan, marked for data contract serialization; each value carries EnumMember so it
 * can be serialized by name.
 */
using System.Runtime.Serialization;

namespace De.Lantavo.Common
{
    [DataContract]
    public enum LantavoScanState
    {
        [EnumMember]
        Unknown,

        [EnumMember]
        Idle,

        [EnumMember]
        Preparing,

        [EnumMember]
        Scanning,

        [EnumMember]
        Scanned,

        [EnumMember]
        Error
    }
}
