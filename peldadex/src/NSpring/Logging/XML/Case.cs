namespace NSpring.Logging.XML
{
	/// <summary>
	/// Represents the various methods of dealing with capitalization of XML attributes and elements.
	/// </summary>
	public enum Case
	{
		/// <summary>
		/// All are applied in all lower-case format.
		/// </summary>
		Lower,
		/// <summary>
		/// All are applied in all upper-case format.
		/// </summary>
		Upper,
		/// <summary>
		/// All are applied in camelCase format, eg, 'thisMyUsFormat'.
		/// </summary>
		HeadsDownCamel,
		/// <summary>
		/// All are applied in PascalCase format, eg, 'ThisMyUsFormat'.
		/// </summary>
		HeadsUpCamel
	}
	
	/// <summary>
	/// Represents the various methods of separating words in XML attributes and elements.
	/// </summary>
	public enum Separator
	{
		/// <summary>
		/// Words are separated by hyphens.
		/// </summary>
		Hyphen,
		/// <summary>
		/// Words are not separated.
		/// </summary>
		None,
		/// <summary>
		/// Words are separated by underscores.
		/// </summary>
		Underscore
	}
}
