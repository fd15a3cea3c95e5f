using System;

namespace De.Lantavo.Exceptions
{
    /// <summary>
    /// Exception on failure in storage.
    /// </summary>
    public class LantavoStorageException : Exception
    {
        const string _defaultMessage = "Failure in storage.";

        /// <summary>
        /// Use default message "Failure in storage."
        /// </summary>
        public LantavoStorageException()
            : this(_defaultMessage, null)
        {
        }

        /// <summary>
        /// Use custom message instead default message.
        /// </summary>
        /// <param name="message">A message text which describe this exception</param>
        public LantavoStorageException(string message)
            : this(message, null)
        {
        }

        /// <summary>
        /// Use exception message as inner exception.
        /// </summary>
        /// <param name="message">A message text which describe this exception.</param>
        /// <param name="inner">Inner exception</param>
        public LantavoStorageException(string message, Exception inner)
            : base(message, inner)
        {
        }

        /// <summary>
        /// Use inner exception for throwing this exception.
        /// </summary>
        /// <param name="inner">Inner exception</param>
        public LantavoStorageException(Exception inner)
            : this(_defaultMessage, inner)
        {
        }
    }
}
