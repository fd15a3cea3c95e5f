using System;

namespace De.Lantavo.Exceptions
{
    /// <summary>
    /// Exception if a type is not registered.
    /// </summary>
    public class LantavoTypeNotRegisteredException : Exception
    {
        /// <summary>
        /// The default exception message
        /// </summary>
        private const string _defaultMessage = "The type is not registered.";

        /// <summary>
        /// Initializes a new instance of the <see cref="LantavoTypeNotRegisteredException"/> class using the default message and no inner exception.
        /// </summary>
        public LantavoTypeNotRegisteredException()
            : this(_defaultMessage, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="De.Lantavo.Exceptions.LantavoTypeNotRegisteredException"/> class using a custom message and no inner exception.
        /// </summary>
        /// <param name="message">The custom message.</param>
        public LantavoTypeNotRegisteredException(string message)
            : this(message, null)
        { 
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="De.Lantavo.Exceptions.LantavoTypeNotRegisteredException"/> class using a custom message and a custom inner exception.
        /// </summary>
        /// <param name="message">The custom message.</param>
        /// <param name="inner">The inner exception.</param>
        public LantavoTypeNotRegisteredException(string message, Exception inner)
            : base(message, inner)
        { 
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="De.Lantavo.Exceptions.LantavoTypeNotRegisteredException"/> class using the default message and a custom inner exception.
        /// </summary>
        /// <param name="inner">The inner exception.</param>
        public LantavoTypeNotRegisteredException(Exception inner)
            : this(_defaultMessage, inner)
        { }

    }
}
