/*
 * Flags for the actions allowed on a mailbox. Each member other than None takes its own bit, so
 * values combine with |. None (0) means no action, and all members are data contract members.
 */
using System;
using System.Runtime.Serialization;

namespace De.Lantavo.Common
{
    [Flags]
    [DataContract]
    public enum LantavoMailboxActions
    {
        [EnumMember]
        None = 0,
        [EnumMember]
        CanBeRead = 1 << 0,
        [EnumMember]
        CanBeWritten = 1 << 1,
        [EnumMember]
        CanBeCleaned = 1 << 2,
        [EnumMember]
        CanBeTransfered = 1 << 3,
        [EnumMember]
        CanTestConnection = 1 << 4,
        [EnumMember]
        CanTestConnectionExplicitly = 1 << 5
    }
}
