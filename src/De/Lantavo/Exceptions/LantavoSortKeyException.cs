using System;

namespace De.Lantavo.Exceptions
{
    /// <summary>
    /// Sorting key could not be created
    /// </summary>
    public class LantavoSortKeyException : Exception
    {
        /// <summary>
        /// The default exception message.
        /// </summary>
        const string _defaultMessage = "Failure during sort key creation.";

        /// <summary>
        /// Use default message "Failure during sort key creation."
        /// </summary>
        public LantavoSortKeyException()
            : this(_defaultMessage, null)
        {
        }

        /// <summary>
        /// Use custom message instead default message.
        /// </summary>
        /// <param name="message">A message text which describe this exception</param>
        public LantavoSortKeyException(string message)
            : this(message, null)
        {
        }

        /// <summary>
        /// Use exception message as inner exception.
        /// </summary>
        /// <param name="message">A message text which describe this exception</param>
        /// <param name="inner">Inner exception</param>
        public LantavoSortKeyException(string message, Exception inner)
            : base(message, inner)
        {
        }

        /// <summary>
        /// Use inner exception for throwing this exception.
        /// </summary>
        /// <param name="inner">Inner exception</param>
        public LantavoSortKeyException(Exception inner)
            : this(_defaultMessage, inner)
        {
        }
    }
}
