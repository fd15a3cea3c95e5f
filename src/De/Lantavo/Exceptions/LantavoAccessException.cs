using System;

namespace De.Lantavo.Exceptions
{
    /// <summary>
    /// IO exception on accessing the storage.
    /// </summary>
    public class LantavoAccessException : Exception
    {
        /// <summary>
        /// The default exception message.
        /// </summary>
        private const string _defaultMessage = "The file is not accessible.";

        /// <summary>
        /// Initializes a new instance of the <see cref="LantavoAccessException"/> class using the default message and no inner exception.
        /// </summary>
        public LantavoAccessException()
            : this(_defaultMessage, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="De.Lantavo.Exceptions.LantavoAccessException"/> class using a custom message and no inner exception.
        /// </summary>
        /// <param name="message">The message.</param>
        public LantavoAccessException(string message)
            : this(message, null)
        { 
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="De.Lantavo.Exceptions.LantavoAccessException"/> class using a custom message and a custom inner exception.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="inner">The inner exception.</param>
        public LantavoAccessException(string message, Exception inner)
            : base(message, inner)
        { 
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="De.Lantavo.Exceptions.LantavoAccessException"/> class using the default message and a custom inner exception.
        /// </summary>
        /// <param name="inner">The inner exception.</param>
        public LantavoAccessException(Exception inner)
            : this(_defaultMessage, inner)
        { }
    }
}
