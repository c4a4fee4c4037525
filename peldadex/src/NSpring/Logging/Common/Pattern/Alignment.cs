namespace NSpring.Logging.Common.Pattern
{
	/// <summary>
	/// Represents the allowed alignment settings in the pattern.
	/// </summary>
	internal enum Alignment
	{
		/// <summary>
		/// Specifies center alignment.
		/// </summary>
		Center,
		/// <summary>
		/// Specifies left alignment.
		/// </summary>
		Left,
		/// <summary>
		/// Specifies right alignment.
		/// </summary>
		Right,
		/// <summary>
		/// Specifies the default value.
		/// </summary>
		Default
	}
}
