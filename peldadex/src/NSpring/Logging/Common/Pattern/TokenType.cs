namespace NSpring.Logging.Common.Pattern
{
	/// <summary>
	/// Represents the allowed kind of token types.
	/// </summary>
	internal enum TokenType
	{
		/// <summary>
		/// Specifies a token has type "Text".
		/// </summary>
		Text,
		/// <summary>
		/// Specifies a token has type "Separator".
		/// </summary>
		Separator,
		/// <summary>
		/// Specifies a token has type "ContextProperty".
		/// </summary>
		ContextProperty,
		/// <summary>
		/// Specifies a token has type "EventProperty".
		/// </summary>
		EventProperty,
		/// <summary>
		/// Specifies a token has type "Event".
		/// </summary>
		Event,
		/// <summary>
		/// Specifies a token has type "Message".
		/// </summary>
		Message,
		/// <summary>
		/// Specifies a token has type "Data".
		/// </summary>
		Data
	}
}
