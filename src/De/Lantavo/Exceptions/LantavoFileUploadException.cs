using System;

namespace De.Lantavo.Exceptions
{
    /// <summary>
    /// Exception on failure during file upload.
    /// </summary>
    public class LantavoFileUploadException : Exception
    {
        const string _defaultMessage = "Failure during file upload.";

        /// <summary>
        /// Use default message "Failure during file upload."
        /// </summary>
        public LantavoFileUploadException()
            : this(_defaultMessage, null)
        {
        }

        /// <summary>
        /// Use custom message instead default message.
        /// </summary>
        /// <param name="message">A message text which describe this exception</param>
        public LantavoFileUploadException(string message)
            : this(message, null)
        {
        }

        /// <summary>
        /// Use exception message as inner exception.
        /// </summary>
        /// <param name="message">A message text which describe this exception</param>
        /// <param name="inner">Inner exception</param>
        public LantavoFileUploadException(string message, Exception inner)
            : base(message, inner)
        {
        }

        /// <summary>
        /// Use inner exception for throwing this exception.
        /// </summary>
        /// <param name="inner">Inner exception</param>
        public LantavoFileUploadException(Exception inner)
            : this(_defaultMessage, inner)
        {
        }
    }
}
