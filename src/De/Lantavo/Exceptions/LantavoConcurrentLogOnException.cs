using System;

namespace De.Lantavo.Exceptions
{
	/// <summary> On concurrent log on exception. </summary>
	public class LantavoConcurrentLogOnException : Exception
	{
		/// <summary> The default exception message. </summary>
		private const string _defaultMessage = "A concurrent logon occurred. Please try again in a minute or two. "
													+ "If the problem persists, please reset the client to create new login identifier. Please note that a reset will clear all your settings.";

		/// <summary>
		/// Initializes a new instance of the <see cref="LantavoConcurrentLogOnException"/> class using the default message and no inner exception.
		/// </summary>
		public LantavoConcurrentLogOnException()
			: this(_defaultMessage, null)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="De.Lantavo.Exceptions.LantavoConcurrentLogOnException"/> class using a custom message and no inner exception.
		/// </summary>
		/// <param name="message">The message.</param>
		public LantavoConcurrentLogOnException(string message)
			: this(message, null)
		{ 
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="De.Lantavo.Exceptions.LantavoConcurrentLogOnException"/> class using a custom message and a custom inner exception.
		/// </summary>
		/// <param name="message">The message.</param>
		/// <param name="inner">The inner exception.</param>
		public LantavoConcurrentLogOnException(string message, Exception inner)
			: base(message, inner)
		{ 
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="De.Lantavo.Exceptions.LantavoConcurrentLogOnException"/> class using the default message and a custom inner exception.
		/// </summary>
		/// <param name="inner">The inner exception.</param>
		public LantavoConcurrentLogOnException(Exception inner)
			: this(_defaultMessage, inner)
		{ }

	}
}
