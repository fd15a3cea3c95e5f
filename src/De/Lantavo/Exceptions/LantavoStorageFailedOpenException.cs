using System;

namespace De.Lantavo.Exceptions
{
    public class LantavoStorageFailedOpenException : LantavoStorageException
    {
        /// <summary>
        /// The default exception message.
        /// </summary>
        private const string _defaultMessage = "Storage failed on open.";

        /// <summary>
        /// Initializes a new instance of the <see cref="LantavoStorageFailedOpenException"/> class using the default message and no inner exception.
        /// </summary>
        public LantavoStorageFailedOpenException()
            : this(_defaultMessage, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="De.Lantavo.Exceptions.LantavoStorageFailedOpenException"/> class using a custom message and no inner exception.
        /// </summary>
        /// <param name="message">The message.</param>
        public LantavoStorageFailedOpenException(string message)
            : this(message, null)
        { 
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="De.Lantavo.Exceptions.LantavoStorageFailedOpenException"/> class using a custom message and a custom inner exception.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="inner">The inner exception.</param>
        public LantavoStorageFailedOpenException(string message, Exception inner)
            : base(message, inner)
        { 
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="De.Lantavo.Exceptions.LantavoStorageFailedOpenException"/> class using the default message and a custom inner exception.
        /// </summary>
        /// <param name="inner">The inner exception.</param>
        public LantavoStorageFailedOpenException(Exception inner)
            : this(_defaultMessage, inner)
        { }

    }
}
