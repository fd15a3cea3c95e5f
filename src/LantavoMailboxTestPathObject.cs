/*
 * Holds the inputs of a path-existence test: the responsible mailbox, the folder, name and
 * extension of the file, and the naming schema and counter used to increment the name. All values
 * are checked once in the constructor and exposed through private setters, so a constructed
 * instance keeps the values it was built with.
 */
using System;
using System.Runtime.Serialization;

namespace De.Lantavo.Common
{
    /// <summary>
    /// Data container for testing a path.
    /// </summary>
    [DataContract]
    public class LantavoMailboxTestPathObject
    {
        /// <summary>
        /// The mailbox id of the value provider that is responsible to test this path
        /// </summary>
        [DataMember]
        public int MailboxId { get; private set; }

        /// <summary>
        /// The destination folder that shall be tested.
        /// </summary>
        [DataMember]
        public string FileDestinationFolder { get; private set; }

        /// <summary>
        /// The file name of the file that shall be tested.
        /// </summary>
        [DataMember]
        public string FileName { get; private set; }

        /// <summary>
        /// The file type extension of the file that shall be tested.
        /// </summary>
        [DataMember]
        public string OutputFileTypeExtension { get; private set; }

        /// <summary>
        /// Whether or not the file name should be incremented in case the name is already occupied.
        /// </summary>
        [DataMember]
        public bool DoIncrementFileName { get; private set; }

        /// <summary>
        /// The naming schema that is used for incrementing, if <see cref="DoIncrementFileName"/> is true.
        /// </summary>
        [DataMember]
        public string NamingSchema { get; private set; }

        /// <summary>
        /// The naming schema counter that is used for incrementing, if <see cref="DoIncrementFileName"/> is true.
        /// </summary>
        [DataMember]
        public int NamingSchemaCounter { get; private set; }

        /// <param name="mailboxId"><see cref="MailboxId"/></param>
        /// <param name="fileDestinationFolder"><see cref="FileDestinationFolder"/></param>
        /// <param name="fileName"><see cref="FileName"/></param>
        /// <param name="outputFileTypeExtension"><see cref="OutputFileTypeExtension"/></param>
        /// <param name="doIncrementFileName"><see cref="DoIncrementFileName"/></param>
        /// <param name="namingSchema"><see cref="NamingSchema"/></param>
        /// <param name="namingSchemaCounter"><see cref="NamingSchemaCounter"/></param>
        public LantavoMailboxTestPathObject(int mailboxId, string fileDestinationFolder, string fileName, string outputFileTypeExtension, bool doIncrementFileName, string namingSchema, int namingSchemaCounter)
        {
            // A null folder is rejected but an empty string is allowed, so an empty folder can
            // still be tested.
            if (fileDestinationFolder == null)
            {
                throw new ArgumentNullException(nameof(fileDestinationFolder));
            }

            // The file name must contain at least one non-whitespace character; null, "" and "   "
            // all raise ArgumentException instead of ArgumentNullException.
            if (string.IsNullOrWhiteSpace(fileName))
            {
                throw new ArgumentException("Unexpected string", nameof(fileName));
            }

            if (outputFileTypeExtension == null)
            {
                throw new ArgumentNullException(nameof(outputFileTypeExtension));
            }

            // The naming schema must be non-null even when DoIncrementFileName is false; an empty
            // string passes.
            if (namingSchema == null)
            {
                throw new ArgumentNullException(nameof(namingSchema));
            }

            // MailboxId and NamingSchemaCounter have no range check, so zero or negative values
            // are stored as given.
            MailboxId = mailboxId;
            FileDestinationFolder = fileDestinationFolder;
            FileName = fileName;
            OutputFileTypeExtension = outputFileTypeExtension;
            DoIncrementFileName = doIncrementFileName;
            NamingSchema = namingSchema;
            NamingSchemaCounter = namingSchemaCounter;
        }
    }
}
