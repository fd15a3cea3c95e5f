/*
 * Carries the result of one mailbox request back over WCF. Each public constructor accepts only
 * the request types whose result it carries and throws ArgumentException for any other. All of
 * them set RequestType and MailboxId through the private constructor. Properties not filled by the
 * chosen constructor keep their defaults (null, false or 0), so RequestType must be read before a
 * false PathExists or ConnectionTestSuccessful is taken at face value. No constructor accepts
 * DownloadFile or UploadFile.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace De.Lantavo.Common
{
    /// <summary>
    /// An object encapsulating a mailbox response for WCF.
    /// </summary>
    [DataContract]
    public class LantavoMailboxResponse
    {
        /// <summary>
        /// For <see cref="LantavoMailboxRequestType.GetRoot"/> and <see cref="LantavoMailboxRequestType.GetParent"/> this property will hold the resulting <see cref="LantavoMailboxObject"/>.
        /// </summary>
        [DataMember]
        public LantavoMailboxObject MailboxObject { get; private set; }

        /// <summary>
        /// For <see cref="LantavoMailboxRequestType.GetChildren"/> this property will hold the resulting <see cref="LantavoMailboxObject"/>s.
        /// </summary>
        [DataMember]
        public IEnumerable<LantavoMailboxObject> MailboxObjects { get; private set; }

        /// <summary>
        /// For <see cref="LantavoMailboxRequestType.TestPath"/> this property will hold true if the path exists.
        /// </summary>
        [DataMember]
        public bool PathExists { get; private set; }

        /// <summary>
        /// For <see cref="LantavoMailboxRequestType.TestConnection"/> and <see cref="LantavoMailboxRequestType.TestConnectionExplicit"/> this property will hold true if the connection was successful.
        /// </summary>
        [DataMember]
        public bool ConnectionTestSuccessful { get; private set; }

        /// <summary>
        /// For <see cref="LantavoMailboxRequestType.TestPath"/> this property may hold a suggested unique name, for saving a file if <see cref="PathExists"/> is true. See implementation of 'resolveFilenameCollision'.
        /// </summary>
        [DataMember]
        public string SuggestedUniqueName { get; private set; }

        /// <summary>
        /// The type of the attached request.
        /// </summary>
        [DataMember]
        public LantavoMailboxRequestType RequestType { get; private set; }

        /// <summary>
        /// For <see cref="LantavoMailboxRequestType.TestPath"/> this property holds the original path that was requested.
        /// </summary>
        [DataMember]
        public string OriginalFilePath { get; private set; }

        /// <summary>
        /// For <see cref="LantavoMailboxRequestType.TestPath"/> this property may hold a suggested new naming schema, for saving a file if <see cref="PathExists"/> is true. See implementation of 'resolveFilenameCollision'.
        /// </summary>
        [DataMember]
        public string NewNamingSchema { get; private set; }

        /// <summary>
        /// For <see cref="LantavoMailboxRequestType.TestPath"/> this property may hold a suggested updated naming schema counter, for saving a file if <see cref="PathExists"/> is true. See implementation of 'resolveFilenameCollision'.
        /// </summary>
        [DataMember]
        public int NewNamingSchemaCounter { get; private set; }

        /// <summary>
        /// Used for caching. Holds the ID of the plugin's response provider.
        /// </summary>
        [DataMember]
        public int MailboxId { get; private set; }

        /// <summary>
        /// Common part of every constructor; MailboxId is stored for every response type so the
        /// receiver can tell which provider answered.
        /// </summary>
        private LantavoMailboxResponse(LantavoMailboxRequestType requestType, int mailboxId)
        {
            RequestType = requestType;
            MailboxId = mailboxId;
        }

        /// <param name="requestType">Must be <see cref="LantavoMailboxRequestType.GetParent"/> or <see cref="LantavoMailboxRequestType.GetRoot"/>. Otherwise an exception will be thrown.</param>
        /// <param name="mailboxObject">Holds the resulting <see cref="LantavoMailboxObject"/>. Cannot be null.</param>
        /// <param name="mailboxId"><see cref="MailboxId"/></param>
        public LantavoMailboxResponse(LantavoMailboxRequestType requestType, LantavoMailboxObject mailboxObject, int mailboxId)
            : this(requestType, mailboxId)
        {
            // The type is checked before the object, so a wrong type with a null object reports
            // the type.
            if (requestType != LantavoMailboxRequestType.GetParent && requestType != LantavoMailboxRequestType.GetRoot)
            {
                throw new System.ArgumentException("Wrong request type for this LantavoMailboxResponse constructor.", nameof(requestType));
            }

            // Rejects a null result with ArgumentNullException through a throw expression, so the
            // property is never left unset for these types.
            MailboxObject = mailboxObject ?? throw new System.ArgumentNullException(nameof(mailboxObject));
        }

        /// <param name="requestType">Must be <see cref="LantavoMailboxRequestType.GetChildren"/>. Otherwise an exception will be thrown.</param>
        /// <param name="mailboxObjects">Holds the resulting <see cref="LantavoMailboxObject"/>s. Cannot be null.</param>
        /// <param name="mailboxId"><see cref="MailboxId"/></param>
        public LantavoMailboxResponse(LantavoMailboxRequestType requestType, IEnumerable<LantavoMailboxObject> mailboxObjects, int mailboxId)
            : this(requestType, mailboxId)
        {
            if (requestType != LantavoMailboxRequestType.GetChildren)
            {
                throw new System.ArgumentException("Wrong request type for this LantavoMailboxResponse constructor.", nameof(requestType));
            }

            // The sequence is stored without being enumerated, so a deferred query only runs when
            // the response is serialized or read, and any error in it shows up then rather than
            // here. An empty sequence is accepted.
            MailboxObjects = mailboxObjects ?? throw new System.ArgumentNullException(nameof(mailboxObjects));
        }

        /// <param name="requestType">Must be <see cref="LantavoMailboxRequestType.TestConnection"/> or <see cref="LantavoMailboxRequestType.TestConnectionExplicit"/>. Otherwise an exception will be thrown.</param>
        /// <param name="connectionTestSuccessful"><see cref="ConnectionTestSuccessful"/></param>
        /// <param name="mailboxId"><see cref="MailboxId"/></param>
        public LantavoMailboxResponse(LantavoMailboxRequestType requestType, bool connectionTestSuccessful, int mailboxId)
            : this(requestType, mailboxId)
        {
            // Both connection-test types share this constructor; the flag is assigned only after
            // the type is accepted.
            switch (requestType)
            {
                case LantavoMailboxRequestType.TestConnection:
                case LantavoMailboxRequestType.TestConnectionExplicit:
                    ConnectionTestSuccessful = connectionTestSuccessful;
                    break;

                default:
                    throw new System.ArgumentException("Wrong request type for this LantavoMailboxResponse constructor.", nameof(requestType));
            }
        }

        /// <param name="requestType">Must be <see cref="LantavoMailboxRequestType.TestPath"/>. Otherwise an exception will be thrown.</param>
        /// <param name="pathExists"><see cref="PathExists"/></param>
        /// <param name="suggestedUniqueName"><see cref="SuggestedUniqueName"/></param>
        /// <param name="originalFilePath"><see cref="OriginalFilePath"/></param>
        /// <param name="newNamingSchema"><see cref="NewNamingSchema"/></param>
        /// <param name="newNamingSchemaCounter"><see cref="NewNamingSchemaCounter"/></param>
        /// <param name="mailboxId"><see cref="MailboxId"/></param>
        public LantavoMailboxResponse(LantavoMailboxRequestType requestType, bool pathExists, string suggestedUniqueName, string originalFilePath, string newNamingSchema, int newNamingSchemaCounter, int mailboxId)
            : this(requestType, mailboxId)
        {
            // Only TestPath is accepted here; the string arguments are not checked, so any of them
            // may be null.
            if (requestType != LantavoMailboxRequestType.TestPath)
            {
                throw new System.ArgumentException("Wrong request type for this LantavoMailboxResponse constructor.", nameof(requestType));
            }

            // All five test-path results are assigned together; NewNamingSchemaCounter keeps
            // whatever value the caller passes, negative included.
            PathExists = pathExists;
            SuggestedUniqueName = suggestedUniqueName;
            OriginalFilePath = originalFilePath;
            NewNamingSchema = newNamingSchema;
            NewNamingSchemaCounter = newNamingSchemaCounter;
        }
    }
}
