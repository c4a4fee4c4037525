namespace NSpring.Logging.Common.Pattern
{
	/// <summary>
	/// Represents the allowed context properties in the pattern.
	/// </summary>
	internal enum ContextPropertyType
	{
		/// <summary>
		/// Specifies the property "ApplicationName".
		/// </summary>
		ApplicationName,
		/// <summary>
		/// Specifies the property "SystemName".
		/// </summary>
		SystemName,
		/// <summary>
		/// Specifies the property "UserName".
		/// </summary>
		UserName,
		/// <summary>
		/// Specifies the property "ThreadName".
		/// </summary>
		ThreadName,
		/// <summary>
		/// Specifies the property "ThreadPriority".
		/// </summary>
		ThreadPriority,
		/// <summary>
		/// Specifies a custom property.
		/// </summary>
		Property
	}
}
