using System;

namespace De.Lantavo.Exceptions
{
    /// <summary>
    /// Exception, if an index is out of range.
    /// </summary>
    public class LantavoIndexOutOfRangeException : Exception
    {
        /// <summary>
        /// The default exception message.
        /// </summary>
        private const string _defaultMessage = "The index is out of range.";

        /// <summary>
        /// Initializes a new instance of the <see cref="LantavoIndexOutOfRangeException"/> class using the default message and no inner exception.
        /// </summary>
        public LantavoIndexOutOfRangeException()
            : this(_defaultMessage, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="De.Lantavo.Exceptions.LantavoIndexOutOfRangeException"/> class using a custom message and no inner exception.
        /// </summary>
        /// <param name="message">The message.</param>
        public LantavoIndexOutOfRangeException(string message)
            : this(message, null)
        { 
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="De.Lantavo.Exceptions.LantavoIndexOutOfRangeException"/> class using a custom message and a custom inner exception.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="inner">The inner exception.</param>
        public LantavoIndexOutOfRangeException(string message, Exception inner)
            : base(message, inner)
        { 
        }
    }
}
