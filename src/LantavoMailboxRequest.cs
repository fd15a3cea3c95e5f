/*
 * Describes a mailbox operation sent over WCF: a request type plus either source and target file
 * infos or a path-test container. Every public constructor first runs the private one, which
 * assigns a fresh RequestId and the type. It then stores the payload and calls GetErrorMessage
 * with no expectations, turning the first reported problem into an ArgumentException. A receiver
 * can call GetErrorMessage again with its expected type and mailbox ID to check that the request
 * fits the handler before acting on it.
 */
using System;
using System.Runtime.Serialization;
using De.Lantavo.Common.FileSystem;

namespace De.Lantavo.Common
{
    /// <summary>
    /// An object encapsulating a mailbox request for WCF.
    /// </summary>
    [DataContract]
    public sealed class LantavoMailboxRequest
    {
        /// <summary>
        /// Unique ID of this request.
        /// </summary>
        [DataMember]
        public Guid RequestId { get; private set; }

        /// <summary>
        /// Type of the request.
        /// </summary>
        [DataMember]
        public LantavoMailboxRequestType RequestType { get; private set; }

        /// <summary>
        /// Source of the request.
        /// </summary>
        [DataMember]
        public LantavoFileInfoBasic SourceMailboxObject { get; private set; }

        /// <summary>
        /// Target of the request. Can be null.
        /// </summary>
        [DataMember]
        public LantavoFileInfoBasic TargetMailboxObject { get; private set; }

        /// <summary>
        /// Data container for a <see cref="LantavoMailboxRequestType.TestPath"/> request. Can be null.
        /// </summary>
        [DataMember]
        public LantavoMailboxTestPathObject TestPathObject { get; private set; }

        /// <summary>
        /// Email address of the current recipient. Used for assigning recipient specific attachment names.
        /// </summary>
        [DataMember]
        public string CurrentRecipientEmailAddress { get; set; }

        /// <summary>
        /// Shared start of every public constructor. DataContractSerializer does not run
        /// constructors, so a deserialized request keeps the RequestId chosen by the sender and is
        /// not validated until GetErrorMessage is called.
        /// </summary>
        private LantavoMailboxRequest(LantavoMailboxRequestType requestType)
        {
            RequestId = Guid.NewGuid();
            RequestType = requestType;
        }

        /// <summary>
        /// Constructor for specific instantiation.
        /// </summary>
        /// <param name="requestType">The request type.</param>
        /// <param name="source">The source object of this request. Cannot be null.</param>
        public LantavoMailboxRequest(LantavoMailboxRequestType requestType, ILantavoFileInfoBasic source)
            : this(requestType, source, null)
        {
        }

        /// <summary>
        /// Constructor for specific instantiation.
        /// </summary>
        /// <param name="requestType">The request type.</param>
        /// <param name="source">The source object of this request. Cannot be null.</param>
        /// <param name="target">The target object of this request. Can be null.</param>
        public LantavoMailboxRequest(LantavoMailboxRequestType requestType, ILantavoFileInfoBasic source, ILantavoFileInfoBasic target)
            : this(requestType)
        {
            // Both sides are stored as the base contract type produced by CreateFrom, whatever
            // implementation of ILantavoFileInfoBasic the caller passed in.
            SourceMailboxObject = LantavoFileInfoBasic.CreateFrom(source);
            TargetMailboxObject = LantavoFileInfoBasic.CreateFrom(target);

            // Validation runs only after all properties are set, because each rule depends on the
            // request type together with which payloads are present; with no arguments only the
            // structural rules and the fixed IDs are checked.
            string checkResult = GetErrorMessage();
            if (checkResult != null)
            {
                throw new ArgumentException(checkResult);
            }
        }

        /// <summary>
        /// Constructor for <see cref="LantavoMailboxRequestType.TestPath"/> instantiation.
        /// </summary>
        /// <param name="requestType">Must be <see cref="LantavoMailboxRequestType.TestPath"/>. Otherwise an exception will be thrown.</param>
        /// <param name="testPathObject">Datacontainer for testing the path.</param>
        public LantavoMailboxRequest(LantavoMailboxRequestType requestType, LantavoMailboxTestPathObject testPathObject)
            : this(requestType)
        {
            // Source and target stay null here, so if one of the five browse or transfer types is
            // passed with this constructor, the missing source is reported and the constructor
            // throws.
            TestPathObject = testPathObject;

            string checkResult = GetErrorMessage();
            if (checkResult != null)
            {
                throw new ArgumentException(checkResult);
            }
        }

        /// <summary>
        /// Checks for error in the current configuration of this LantavoMailboxRequest.
        /// </summary>
        /// <param name="requestType">The expected request type. Must match <see cref="RequestType"/> otherwise an error message will be returned.</param>
        /// <param name="mailboxId">The expected mailbox ID. Must match the mailbox ID of <see cref="SourceMailboxObject"/>, <see cref="TargetMailboxObject"/> or <see cref="TestPathObject"/> otherwise an error message will be returned.</param>
        /// <returns>An error message that describes the error, or null if there are no errors.</returns>
        public string GetErrorMessage(LantavoMailboxRequestType? requestType = null, int? mailboxId = null)
        {
            // Rejects any value outside the eight handled types, such as an integer cast to the
            // enum, before the other rules run, so unknown types always get this message.
            switch (RequestType)
            {
                case LantavoMailboxRequestType.GetRoot:
                case LantavoMailboxRequestType.GetParent:
                case LantavoMailboxRequestType.GetChildren:
                case LantavoMailboxRequestType.DownloadFile:
                case LantavoMailboxRequestType.UploadFile:
                case LantavoMailboxRequestType.TestPath:
                case LantavoMailboxRequestType.TestConnection:
                case LantavoMailboxRequestType.TestConnectionExplicit:
                    break;

                default:
                    return LantavoNewToolsPortable.ExceptionFormat("{0} has unsupported value '{1}'.", new object[] { nameof(RequestType), RequestType });
            }

            // When an expected type is supplied, a request of any other type is refused; null
            // skips the check.
            if (requestType != null)
            {
                if (RequestType != requestType)
                {
                    return LantavoNewToolsPortable.ExceptionFormat("{0} has invalid value '{1}' instead of '{2}'.", new object[] { nameof(RequestType), RequestType, requestType.Value });
                }
            }

            // Source rule: required for the five browse and transfer types, forbidden for
            // TestPath, and not checked for the two connection-test types.
            switch (RequestType)
            {
                case LantavoMailboxRequestType.GetRoot:
                case LantavoMailboxRequestType.GetParent:
                case LantavoMailboxRequestType.GetChildren:
                case LantavoMailboxRequestType.DownloadFile:
                case LantavoMailboxRequestType.UploadFile:
                    if (SourceMailboxObject == null)
                    {
                        return LantavoNewToolsPortable.ExceptionFormat("{0} is null.", new object[] { nameof(SourceMailboxObject) });
                    }

                    break;

                case LantavoMailboxRequestType.TestPath:
                    if (SourceMailboxObject != null)
                    {
                        return LantavoNewToolsPortable.ExceptionFormat("{0} is not null.", new object[] { nameof(SourceMailboxObject) });
                    }

                    break;
            }

            // Target rule: required for both transfer directions, forbidden for the three browse
            // types and TestPath.
            switch (RequestType)
            {
                case LantavoMailboxRequestType.DownloadFile:
                case LantavoMailboxRequestType.UploadFile:
                    if (TargetMailboxObject == null)
                    {
                        return LantavoNewToolsPortable.ExceptionFormat("{0} is null.", new object[] { nameof(TargetMailboxObject) });
                    }

                    break;
                case LantavoMailboxRequestType.GetRoot:
                case LantavoMailboxRequestType.GetParent:
                case LantavoMailboxRequestType.GetChildren:
                case LantavoMailboxRequestType.TestPath:
                    if (TargetMailboxObject != null)
                    {
                        return LantavoNewToolsPortable.ExceptionFormat("{0} is not null.", new object[] { nameof(TargetMailboxObject) });
                    }

                    break;
            }

            // Test-path rule: required only for TestPath and forbidden for the five browse and
            // transfer types.
            switch (RequestType)
            {
                case LantavoMailboxRequestType.TestPath:
                    if (TestPathObject == null)
                    {
                        return LantavoNewToolsPortable.ExceptionFormat("{0} is null.", new object[] { nameof(TestPathObject) });
                    }

                    break;
                case LantavoMailboxRequestType.GetRoot:
                case LantavoMailboxRequestType.GetParent:
                case LantavoMailboxRequestType.GetChildren:
                case LantavoMailboxRequestType.DownloadFile:
                case LantavoMailboxRequestType.UploadFile:
                    if (TestPathObject != null)
                    {
                        return LantavoNewToolsPortable.ExceptionFormat("{0} is not null.", new object[] { nameof(TestPathObject) });
                    }

                    break;
            }

            // Expected mailbox IDs per payload; one left null means that payload's ID is not
            // compared.
            int? sourceMailboxId = null;
            int? targetMailboxId = null;
            int? testPathObjectMailboxId = null;

            switch (RequestType)
            {
                case LantavoMailboxRequestType.GetRoot:
                case LantavoMailboxRequestType.GetParent:
                case LantavoMailboxRequestType.GetChildren:
                    // For browse types the caller's mailboxId is passed through, so a call without
                    // mailboxId leaves this null and skips the ID check.
                    sourceMailboxId = mailboxId;
                    break;

                case LantavoMailboxRequestType.DownloadFile:
                    sourceMailboxId = mailboxId;
                    // A download must target mailbox ID 5 whatever mailboxId is passed, even
                    // during construction. For example, a source ID of 3 and a target ID of 7,
                    // checked with mailboxId 3, fail on the target with "7" instead of "5".
                    targetMailboxId = 5;
                    break;

                case LantavoMailboxRequestType.UploadFile:
                    // Upload mirrors download: the source must carry ID 5 and the target the
                    // caller's mailboxId.
                    sourceMailboxId = 5;
                    targetMailboxId = mailboxId;
                    break;
                case LantavoMailboxRequestType.TestPath:
                    testPathObjectMailboxId = mailboxId;
                    break;
            }

            // SourceMailboxObject cannot be null here, because every type that sets an expected
            // source ID already failed above when the source was missing; the int and int?
            // comparison uses lifted equality.
            if (sourceMailboxId != null)
            {
                if (SourceMailboxObject.MailboxId != sourceMailboxId)
                {
                    return LantavoNewToolsPortable.ExceptionFormat("{0} has invalid value '{1}' instead of '{2}'.", new object[] { $"{nameof(SourceMailboxObject)}.{nameof(SourceMailboxObject.MailboxId)}", SourceMailboxObject.MailboxId, sourceMailboxId.Value });
                }
            }

            if (targetMailboxId != null)
            {
                if (TargetMailboxObject.MailboxId != targetMailboxId)
                {
                    return LantavoNewToolsPortable.ExceptionFormat("{0} has invalid value '{1}' instead of '{2}'.", new object[] { $"{nameof(TargetMailboxObject)}.{nameof(TargetMailboxObject.MailboxId)}", TargetMailboxObject.MailboxId, targetMailboxId.Value });
                }
            }

            if (testPathObjectMailboxId != null)
            {
                if (TestPathObject.MailboxId != testPathObjectMailboxId)
                {
                    return LantavoNewToolsPortable.ExceptionFormat("{0} has invalid value '{1}' instead of '{2}'.", new object[] { $"{nameof(TestPathObject)}.{nameof(TestPathObject.MailboxId)}", TestPathObject.MailboxId, testPathObjectMailboxId.Value });
                }
            }

            // Null means valid; otherwise the caller receives only the first failure, in the order
            // unknown type, expected type, source, target, test path, then mailbox IDs.
            return null;
        }
    }
}
