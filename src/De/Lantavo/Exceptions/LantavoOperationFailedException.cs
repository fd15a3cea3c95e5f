using System;

namespace De.Lantavo.Exceptions
{
    /// <summary>
    /// General error on operation failure
    /// </summary>
    public class LantavoOperationFailedException : Exception
    {
        /// <summary>
        /// The default exception message.
        /// </summary>
        private const string _defaultMessage = "Operation failed";

        /// <summary>
        /// Initializes a new instance of the <see cref="LantavoOperationFailedException"/> class using the default message and no inner exception.
        /// </summary>
        public LantavoOperationFailedException()
            : this(_defaultMessage, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="De.Lantavo.Exceptions.LantavoOperationFailedException"/> class using a custom message and no inner exception.
        /// </summary>
        /// <param name="message">The message.</param>
        public LantavoOperationFailedException(string message)
            : this(message, null)
        { 
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="De.Lantavo.Exceptions.LantavoOperationFailedException"/> class using a custom message and a custom inner exception.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="inner">The inner exception.</param>
        public LantavoOperationFailedException(string message, Exception inner)
            : base(message, inner)
        { 
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="De.Lantavo.Exceptions.LantavoOperationFailedException"/> class using the default message and a custom inner exception.
        /// </summary>
        /// <param name="inner">The inner exception.</param>
        public LantavoOperationFailedException(Exception inner)
            : this(_defaultMessage, inner)
        { }

    }
}
