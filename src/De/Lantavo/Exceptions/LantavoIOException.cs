using System;

namespace De.Lantavo.Exceptions
{
    /// <summary>
    /// IO exception on operations with the storage.
    /// </summary>
    public class LantavoIOException : Exception
    {
        /// <summary>
        /// The default exception message.
        /// </summary>
        private const string _defaultMessage = " I/O error occurred.";

        /// <summary>
        /// Initializes a new instance of the <see cref="De.Lantavo.Exceptions.LantavoIOException"/> class using the default message and no inner exception.
        /// </summary>
        public LantavoIOException()
            : this(_defaultMessage, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="De.Lantavo.Exceptions.LantavoIOException"/> class using a custom message and no inner exception.
        /// </summary>
        /// <param name="message">The message.</param>
        public LantavoIOException(string message)
            : this(message, null)
        { 
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="De.Lantavo.Exceptions.LantavoIOException"/> class using a custom message and a custom inner exception.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="inner">The inner exception.</param>
        public LantavoIOException(string message, Exception inner)
            : base(message, inner)
        { 
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="De.Lantavo.Exceptions.LantavoIOException"/> class using the default message and a custom inner exception.
        /// </summary>
        /// <param name="inner">The inner exception.</param>
        public LantavoIOException(Exception inner)
            : this(_defaultMessage, inner)
        { }

    }
}
