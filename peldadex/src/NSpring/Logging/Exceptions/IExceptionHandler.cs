namespace NSpring.Logging.Exceptions
{
	/// <summary>
	/// Interface that should be implemented for new handlers.
	/// </summary>
	public interface IExceptionHandler
	{
		/// <summary>
		/// Handle is called with every exception that occurs.
		/// </summary>
		/// <param name="exception">An instance of a LoggerException that occured.</param>
		void Handle(LoggerException exception);
		
		/// <summary>
		/// This method is used to open the exception handler, if needed.
		/// </summary>
		void Open();
		
		/// <summary>
		/// This method is used to close the exception handler, if needed.
		/// </summary>
		void Close();
	}
}
