/*
 * Carries one error for one mailbox as a serializable contract: its kind, its message and the
 * mailbox id.
 */
using System.Runtime.Serialization;

namespace De.Lantavo.Common
{
    [DataContract]
    public class LantavoMailboxException
    {
        [DataMember]
        public string ExceptionMessage
        {
            get;
            private set;
        }

        [DataMember]
        public LantavoMailboxExceptionType ExceptionType
        {
            get;
            private set;
        }

        [DataMember]
        public int MailboxId
        {
            get;
            private set;
        }

        /// <summary>
        /// The setters are private, so these values are fixed here, while the data contract
        /// serializer can still fill them when reading.
        /// </summary>
        public LantavoMailboxException(LantavoMailboxExceptionType exceptionType, string exceptionMessage, int mailboxId)
        {
            ExceptionType = exceptionType;
            ExceptionMessage = exceptionMessage;
            MailboxId = mailboxId;
        }
    }
}
