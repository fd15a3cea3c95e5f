/*
 * Groups the mailbox enums: request kinds, a flag set of setup fields, a flag status, the
 * connection test state and exception kinds. The two flag enums give each member its own bit so
 * several can be set at once, and only the status enum is marked for data contract serialization.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.Serialization;

namespace De.Lantavo.Common
{
    public enum LantavoMailboxRequestType
    {
        None,
        GetRoot,
        GetParent,
        GetChildren,
        DownloadFile,
        UploadFile,
        TestConnection,
        TestPath,
        TestConnectionExplicit
    }

    /// <summary>
    /// Setup fields combine as bits; for example Url | Username | Password is 1 + 4 + 8 = 13, and
    /// SenderEmailAddress is the highest bit, at 8192.
    /// </summary>
    [Flags]
    public enum LantavoMailboxSetupFields
    {
        Url = 1 << 0,
        PortNumber = 1 << 1,
        Username = 1 << 2,
        Password = 1 << 3,
        NamingSchema = 1 << 4,
        NamingSchemaCounter = 1 << 5,
        DefaultScanTargetFolder = 1 << 6,
        RootFolder = 1 << 7,
        CloudServiceAuthentication = 1 << 8,
        UseSsl = 1 << 9,
        RecipientEmailAddress = 1 << 10,
        Server = 1 << 11,
        Unc = 1 << 12,
        SenderEmailAddress = 1 << 13,
    }

    /// <summary>
    /// None is an explicit zero, so an empty status still serializes by name; Busy | Authenticated
    /// is 3.
    /// </summary>
    [Flags]
    [DataContract]
    public enum LantavoMailboxStatus
    {
        [EnumMember] None = 0,
        [EnumMember] Busy = 1 << 0,
        [EnumMember] Authenticated = 1 << 1,
    }
    
    /// <summary>
    /// Unknown is zero, so a default-initialized state reads as Unknown rather than as a failed or
    /// pending test.
    /// </summary>
    public enum LantavoMailboxConnectionState
    {
        Unknown,
        ConnectionTestSuccessful,
        ConnectionTestFailed,
        ConnectionTestPending,
    }

    public enum LantavoMailboxExceptionType
    {
        Unknown,
        FinishAuthenticationFailed,
        MailboxAuthenticationCanceled,
        ConnectionFailed,
        InvalidOperation,
        AuthenticationTimeout,
        InvalidPath,
        GeneralException,
        AuthenticationFailure,
        AccessDenied,
    }
}
