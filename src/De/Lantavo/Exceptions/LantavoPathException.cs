using System;

namespace De.Lantavo.Exceptions
{
    /// <summary>
    /// Exception if file path is wrong.
    /// </summary>
    public class LantavoPathException : Exception
    {
        /// <summary>
        /// The default exception message.
        /// </summary>
        private const string _defaultMessage = "The path is not accessible.";

        /// <summary>
        /// Initializes a new instance of the <see cref="LantavoPathException"/> class using the default message and no inner exception.
        /// </summary>
        public LantavoPathException()
            : this(_defaultMessage, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the LantavoPathException class using a custom message and no inner exception.
        /// </summary>
        /// <param name="message">The message.</param>
        public LantavoPathException(string message)
            : this(message, null)
        { 
        }

        /// <summary>
        /// Initializes a new instance of the LantavoPathException class using a custom message and a custom inner exception.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="inner">The inner exception.</param>
        public LantavoPathException(string message, Exception inner)
            : base(message, inner)
        { 
        }

        /// <summary>
        /// Initializes a new instance of the LantavoPathException class using the default message and a custom inner exception.
        /// </summary>
        /// <param name="inner">The inner exception.</param>
        public LantavoPathException(Exception inner)
            : this(_defaultMessage, inner)
        { }

    }
}
