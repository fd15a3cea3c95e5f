/// <summary>The namespace for scp common functionality definitions.</summary>  
namespace De.Lantavo.Common
{
    using System;

    /// <summary>
    /// Failure during large file upload.
    /// </summary>
    public class ScpFileUploadException : Exception
    {
        #region " Member vars."
        /// <summary>
        /// Default message to use for the exception.
        /// </summary>
        private const string _defaultMessage = "Failure during file upload.";
        #endregion
        #region " Constructors / destructors."
        /// <summary>
        /// Initializes a new instance of the <see cref="ScpFileUploadException"/> class.
        /// </summary>
        public ScpFileUploadException() : this (_defaultMessage, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ScpFileUploadException"/> class.
        /// </summary>
        /// <param name="message">
        /// The message that describes the error.
        /// </param>
        public ScpFileUploadException(string message) : this (message, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ScpFileUploadException"/> class.
        /// </summary>
        /// <param name="message">
        /// The message that describes the error.
        /// </param>
        /// <param name="inner">
        /// The exception that is the cause of the current exception, or a null reference if no inner exception is specified. 
        /// </param>
        public ScpFileUploadException(string message, Exception inner) : base (message, inner)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ScpFileUploadException"/> class.
        /// </summary>
        /// <param name="inner">
        /// The exception that is the cause of the current exception, or a null reference if no inner exception is specified. 
        /// </param>
        public ScpFileUploadException(Exception inner) : this(_defaultMessage, inner)
        {
        }
        #endregion
    }

    /// <summary>
    /// Failure during file manipulation (copy, move , delete, ...) in storage device (e.g. HDD).
    /// </summary>
    public class ScpStorageException : Exception
    {
        #region " Member vars."
        /// <summary>
        /// Default message to use for the exception.
        /// </summary>
        private const string _defaultMessage = "Failure in storage.";
        #endregion
        #region " Constructors / destructors."
        /// <summary>
        /// Initializes a new instance of the <see cref="ScpStorageException"/> class.
        /// </summary>
        public ScpStorageException() : this(_defaultMessage, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ScpStorageException"/> class.
        /// </summary>
        /// <param name="message">
        /// The message that describes the error.
        /// </param>
        public ScpStorageException(string message) : this(message, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ScpStorageException"/> class.
        /// </summary>
        /// <param name="message">
        /// The message that describes the error.
        /// </param>
        /// <param name="inner">
        /// The exception that is the cause of the current exception, or a null reference if no inner exception is specified. 
        /// </param>
        public ScpStorageException(string message, Exception inner) : base(message, inner)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ScpStorageException"/> class.
        /// </summary>
        /// <param name="inner">
        /// The exception that is the cause of the current exception, or a null reference if no inner exception is specified. 
        /// </param>
        public ScpStorageException(Exception inner) : this(_defaultMessage, inner)
        {
        }
        #endregion
    }

    /// <summary>
    /// Exception for a failed login caused by concurrent actions.
    /// </summary>
    public class ScpConcurrentLogOnException : Exception
    {
        #region " Member vars."
        /// <summary>
        /// Default message to use for the exception.
        /// </summary>
        private const string _defaultMessage = "A concurrent logon occurred. " +
            "Please try again in a minute or two. " +
            "If the problem persists, please reset the client to create new login identifier. " +
            "Please note that a reset will clear all your settings.";
        #endregion
        #region " Constructors / destructors."
        /// <summary>
        /// Initializes a new instance of the <see cref="ScpConcurrentLogOnException"/> class.
        /// </summary>
        public ScpConcurrentLogOnException () : this (_defaultMessage, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ScpConcurrentLogOnException"/> class.
        /// </summary>
        /// <param name="message">
        /// The message that describes the error.
        /// </param>
        public ScpConcurrentLogOnException (string message) : this (message, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ScpConcurrentLogOnException"/> class.
        /// </summary>
        /// <param name="message">
        /// The message that describes the error.
        /// </param>
        /// <param name="inner">
        /// The exception that is the cause of the current exception, or a null reference if no inner exception is specified. 
        /// </param>
        public ScpConcurrentLogOnException (string message, Exception inner) : base (message, inner)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ScpConcurrentLogOnException"/> class.
        /// </summary>
        /// <param name="inner">
        /// The exception that is the cause of the current exception, or a null reference if no inner exception is specified. 
        /// </param>
        public ScpConcurrentLogOnException (Exception inner) : this (_defaultMessage, inner)
        {
        }
        #endregion
    }

    /// <summary>
    /// The exception for can not be initialized singleton.
    /// </summary>
    public class ScpSingletonCannotBeInitializedException : Exception
    {
        #region " Member vars."
        /// <summary>
        /// Default message to use for the exception.
        /// </summary>
        private const string _defaultMessage = "Singleton can not be initialized.";
        #endregion
        #region " Constructors / destructors."
        /// <summary>
        /// Initializes a new instance of the <see cref="ScpSingletonCannotBeInitializedException"/> class.
        /// </summary>
        public ScpSingletonCannotBeInitializedException() : this (_defaultMessage, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ScpSingletonCannotBeInitializedException"/> class.
        /// </summary>
        /// <param name="message">
        /// The message that describes the error.
        /// </param>
        public ScpSingletonCannotBeInitializedException(string message) : this (message, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ScpSingletonCannotBeInitializedException"/> class.
        /// </summary>
        /// <param name="message">
        /// The message that describes the error.
        /// </param>
        /// <param name="inner">
        /// The exception that is the cause of the current exception, or a null reference if no inner exception is specified. 
        /// </param>
        public ScpSingletonCannotBeInitializedException(string message, Exception inner) : base (message, inner)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ScpSingletonCannotBeInitializedException"/> class.
        /// </summary>
        /// <param name="inner">
        /// The exception that is the cause of the current exception, or a null reference if no inner exception is specified. 
        /// </param>
        public ScpSingletonCannotBeInitializedException(Exception inner) : this (_defaultMessage, inner)
        {
        }
        #endregion
    }

    /// <summary>
    /// The exception for not registered type.
    /// </summary>
    public class ScpTypeNotRegisteredException : Exception
    {
        #region " Member vars."
        /// <summary>
        /// Default message to use for the exception.
        /// </summary>
        private const string _defaultMessage = "The type is not registered.";
        #endregion
        #region " Constructors / destructors."
        /// <summary>
        /// Initializes a new instance of the <see cref="ScpTypeNotRegisteredException"/> class.
        /// </summary>
        public ScpTypeNotRegisteredException() : this (_defaultMessage, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ScpTypeNotRegisteredException"/> class.
        /// </summary>
        /// <param name="message">
        /// The message that describes the error.
        /// </param>
        public ScpTypeNotRegisteredException(string message) : this (message, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ScpTypeNotRegisteredException"/> class.
        /// </summary>
        /// <param name="message">
        /// The message that describes the error.
        /// </param>
        /// <param name="inner">
        /// The exception that is the cause of the current exception, or a null reference if no inner exception is specified. 
        /// </param>
        public ScpTypeNotRegisteredException(string message, Exception inner) : base (message, inner)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ScpTypeNotRegisteredException"/> class.
        /// </summary>
        /// <param name="inner">
        /// The exception that is the cause of the current exception, or a null reference if no inner exception is specified. 
        /// </param>
        public ScpTypeNotRegisteredException(Exception inner) : this (_defaultMessage, inner)
        {
        }
        #endregion
    }

    /// <summary>
    /// The exception for not accessible file error.
    /// </summary>
    public class ScpAccessException : Exception
    {
        #region " Member vars."
        /// <summary>
        /// Default message to use for the exception.
        /// </summary>
        private const string _defaultMessage = "The file is not accessible.";
        #endregion
        #region " Constructors / destructors."
        /// <summary>
        /// Initializes a new instance of the <see cref="ScpAccessException"/> class.
        /// </summary>
        public ScpAccessException() : this (_defaultMessage, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ScpAccessException"/> class.
        /// </summary>
        /// <param name="message">
        /// The message that describes the error.
        /// </param>
        public ScpAccessException(string message) : this (message, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ScpAccessException"/> class.
        /// </summary>
        /// <param name="message">
        /// The message that describes the error.
        /// </param>
        /// <param name="inner">
        /// The exception that is the cause of the current exception, or a null reference if no inner exception is specified. 
        /// </param>
        public ScpAccessException(string message, Exception inner) : base (message, inner)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ScpAccessException"/> class.
        /// </summary>
        /// <param name="inner">
        /// The exception that is the cause of the current exception, or a null reference if no inner exception is specified. 
        /// </param>
        public ScpAccessException(Exception inner) : this (_defaultMessage, inner)
        {
        }
        #endregion
    }

    /// <summary>
    /// The exception for not accessible path error.
    /// </summary>
    public class ScpPathException : Exception
    {
        #region " Member vars."
        /// <summary>
        /// Default message to use for the exception.
        /// </summary>
        private const string _defaultMessage = "The path is not accessible.";
        #endregion
        #region " Constructors / destructors."
        /// <summary>
        /// Initializes a new instance of the <see cref="ScpPathException"/> class.
        /// </summary>
        public ScpPathException () : this (_defaultMessage, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ScpPathException"/> class.
        /// </summary>
        /// <param name="message">
        /// The message that describes the error.
        /// </param>
        public ScpPathException(string message) : this (message, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ScpPathException"/> class.
        /// </summary>
        /// <param name="message">
        /// The message that describes the error.
        /// </param>
        /// <param name="inner">
        /// The exception that is the cause of the current exception, or a null reference if no inner exception is specified. 
        /// </param>
        public ScpPathException(string message, Exception inner) : base (message, inner)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ScpPathException"/> class.
        /// </summary>
        /// <param name="inner">
        /// The exception that is the cause of the current exception, or a null reference if no inner exception is specified. 
        /// </param>
        public ScpPathException(Exception inner) : this (_defaultMessage, inner)
        {
        }
        #endregion
    }
    /// <summary>
    /// The exception for index outside of a collection.
    /// </summary>
    public class ScpIndexOutOfRangeException : Exception
    {
        #region " Member vars."
        /// <summary>
        /// Default message to use for the exception.
        /// </summary>
        private const string _defaultMessage = "The index is out of range.";
        #endregion
        #region " Constructors / destructors."
        /// <summary>
        /// Initializes a new instance of the <see cref="ScpIndexOutOfRangeException"/> class.
        /// </summary>
        public ScpIndexOutOfRangeException() : this (_defaultMessage, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ScpIndexOutOfRangeException"/> class.
        /// </summary>
        /// <param name="message">
        /// The message that describes the error.
        /// </param>
        public ScpIndexOutOfRangeException(string message) : this (message, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ScpIndexOutOfRangeException"/> class.
        /// </summary>
        /// <param name="message">
        /// The message that describes the error.
        /// </param>
        /// <param name="inner">
        /// The exception that is the cause of the current exception, or a null reference if no inner exception is specified. 
        /// </param>
        public ScpIndexOutOfRangeException(string message, Exception inner) : base (message, inner)
        {
        }
        #endregion
    }

    /// <summary>
    /// The exception for a failed operation.
    /// </summary>
    public class ScpOperationFailedException : Exception
    {
        #region " Member vars."
        /// <summary>
        /// Custom message for the ScpOperationFailedException to distinguish between a real exception and a server shutdown
        /// </summary>
        public const string BecauseOfServerShutdownMessage = "Operation failed because of server shutdown.";
        /// <summary>
        /// Default message to use for the exception.
        /// </summary>
        private const string _defaultMessage = "Operation failed";
        #endregion
        #region " Constructors / destructors."
        /// <summary>
        /// Initializes a new instance of the <see cref="ScpOperationFailedException"/> class.
        /// </summary>
        public ScpOperationFailedException() : this (_defaultMessage, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ScpOperationFailedException"/> class.
        /// </summary>
        /// <param name="message">
        /// The message that describes the error.
        /// </param>
        public ScpOperationFailedException(string message) : this (message, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ScpOperationFailedException"/> class.
        /// </summary>
        /// <param name="message">
        /// The message that describes the error.
        /// </param>
        /// <param name="inner">
        /// The exception that is the cause of the current exception, or a null reference if no inner exception is specified. 
        /// </param>
        public ScpOperationFailedException(string message, Exception inner) : base (message, inner)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ScpOperationFailedException"/> class.
        /// </summary>
        /// <param name="inner">
        /// The exception that is the cause of the current exception, or a null reference if no inner exception is specified. 
        /// </param>
        public ScpOperationFailedException(Exception inner) : this (_defaultMessage, inner)
        {
        }
        #endregion
    }

    /// <summary>
    /// The exception for I/O error.
    /// </summary>
    public class ScpIOException : Exception
    {
        #region " Member vars."
        /// <summary>
        /// Default message to use for the exception.
        /// </summary>
        private const string _defaultMessage = " I/O error occurred.";
        #endregion
        #region " Constructors / destructors."
        /// <summary>
        /// Initializes a new instance of the <see cref="ScpIOException"/> class.
        /// </summary>
        public ScpIOException() : this (_defaultMessage, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ScpIOException"/> class.
        /// </summary>
        /// <param name="message">
        /// The message that describes the error.
        /// </param>
        public ScpIOException(string message) : this (message, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ScpIOException"/> class.
        /// </summary>
        /// <param name="message">
        /// The message that describes the error.
        /// </param>
        /// <param name="inner">
        /// The exception that is the cause of the current exception, or a null reference if no inner exception is specified. 
        /// </param>
        public ScpIOException(string message, Exception inner) : base (message, inner)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ScpIOException"/> class.
        /// </summary>
        /// <param name="inner">
        /// The exception that is the cause of the current exception, or a null reference if no inner exception is specified. 
        /// </param>
        public ScpIOException(Exception inner) : this (_defaultMessage, inner)
        {
        }
        #endregion
    }

    /// <summary>
    /// Failure during sort key creation.
    /// </summary>
    public class ScpSortKeyException : Exception
    {
        #region " Member vars."
        /// <summary>
        /// Default message to use for the exception.
        /// </summary>
        private const string _defaultMessage = "Failure during sort key creation.";
        #endregion
        #region " Constructors / destructors."
        /// <summary>
        /// Initializes a new instance of the <see cref="ScpSortKeyException"/> class.
        /// </summary>
        public ScpSortKeyException () : this (_defaultMessage, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ScpSortKeyException"/> class.
        /// </summary>
        /// <param name="message">
        /// The message that describes the error.
        /// </param>
        public ScpSortKeyException(string message) : this (message, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ScpSortKeyException"/> class.
        /// </summary>
        /// <param name="message">
        /// The message that describes the error.
        /// </param>
        /// <param name="inner">
        /// The exception that is the cause of the current exception, or a null reference if no inner exception is specified. 
        /// </param>
        public ScpSortKeyException(string message, Exception inner) : base(message, inner)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ScpSortKeyException"/> class.
        /// </summary>
        /// <param name="inner">
        /// The exception that is the cause of the current exception, or a null reference if no inner exception is specified. 
        /// </param>
        public ScpSortKeyException(Exception inner) : this (_defaultMessage, inner)
        {
        }
        #endregion
    }
}
