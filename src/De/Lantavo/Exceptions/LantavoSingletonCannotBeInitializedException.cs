using System;

namespace De.Lantavo.Exceptions
{
	/// <summary> Can not initialize singleton exception.</summary>
	public class LantavoSingletonCannotBeInitializedException  : Exception
	{
		/// <summary> The default exception message. </summary>
		private const string _defaultMessage = "Singleton can not be initialized.";

		/// <summary>
		/// Initializes a new instance of the <see cref="LantavoSingletonCannotBeInitializedException"/> class using the default message and no inner exception.
		/// </summary>
		public LantavoSingletonCannotBeInitializedException()
			: this(_defaultMessage, null)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="De.Lantavo.Exceptions.LantavoSingletonCannotBeInitializedException"/> class using a custom message and no inner exception.
		/// </summary>
		/// <param name="message">The custom exception message</param>
		public LantavoSingletonCannotBeInitializedException(string message)
			: this(message, null)
		{ 
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="De.Lantavo.Exceptions.LantavoSingletonCannotBeInitializedException"/> class using a custom message and a custom inner exception.
		/// </summary>
		/// <param name="message">The custom exception message.</param>
		/// <param name="inner">The inner exception.</param>
		public LantavoSingletonCannotBeInitializedException(string message, Exception inner)
			: base(message, inner)
		{ 
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="De.Lantavo.Exceptions.LantavoSingletonCannotBeInitializedException"/> class using the default message and a custom inner exception.
		/// </summary>
		/// <param name="inner">The inner exception.</param>
		public LantavoSingletonCannotBeInitializedException(Exception inner)
			: this(_defaultMessage, inner)
		{ }

	}
}
