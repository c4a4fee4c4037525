namespace NSpring.Logging.Common.Pattern
{
	/// <summary>
	/// Represents the allowed case settings in the pattern.
	/// </summary>
	internal enum Case
	{
		/// <summary>
		/// Specifies lower case.
		/// </summary>
		Lower,
		/// <summary>
		/// Specifies upper case.
		/// </summary>
		Upper,
		/// <summary>
		/// Specifies the default value.
		/// </summary>
		Default
	}
}
