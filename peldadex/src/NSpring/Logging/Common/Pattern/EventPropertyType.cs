namespace NSpring.Logging.Common.Pattern
{
	/// <summary>
	/// Represents the allowed event properties in the pattern.
	/// </summary>
	internal enum EventPropertyType
	{
		/// <summary>
		/// Specifies the property "LevelID".
		/// </summary>
		LevelID,
		/// <summary>
		/// Specifies the property "LevelName".
		/// </summary>
		LevelName,
		/// <summary>
		/// Specifies the property "LevelPriority".
		/// </summary>
		LevelPriority,
		/// <summary>
		/// Specifies the property "ID".
		/// </summary>
		ID,
		/// <summary>
		/// Specifies the property "Category".
		/// </summary>
		Category,
		/// <summary>
		/// Specifies the property "Code".
		/// </summary>
		Code,
		/// <summary>
		/// Specifies the property "Year".
		/// </summary>
		Year,
		/// <summary>
		/// Specifies the property "Month".
		/// </summary>
		Month,
		/// <summary>
		/// Specifies the property "Day".
		/// </summary>
		Day,
		/// <summary>
		/// Specifies the property "Hour".
		/// </summary>
		Hour,
		/// <summary>
		/// Specifies the property "Minute".
		/// </summary>
		Minute,
		/// <summary>
		/// Specifies the property "Second".
		/// </summary>
		Second,
		/// <summary>
		/// Specifies the property "Millisecond".
		/// </summary>
		Millisecond,
		/// <summary>
		/// Specifies the property "Date".
		/// </summary>
		Date,
		/// <summary>
		/// Specifies the property "Time".
		/// </summary>
		Time,
		/// <summary>
		/// Specifies the property "Timestamp".
		/// </summary>
		Timestamp,
		/// <summary>
		/// Specifies the property "TimeZone".
		/// </summary>
		TimeZone,
		/// <summary>
		/// Specifies the property "MonthName".
		/// </summary>
		MonthName,
		/// <summary>
		/// Specifies the property "MonthShortName".
		/// </summary>
		MonthShortName,
		/// <summary>
		/// Specifies the property "Weekday".
		/// </summary>
		Weekday,
		/// <summary>
		/// Specifies the property "WeekdayName".
		/// </summary>
		WeekdayName,
		/// <summary>
		/// Specifies the property "WeekdayShortName".
		/// </summary>
		WeekdayShortName,
		/// <summary>
		/// Specifies the property "DayOfYear".
		/// </summary>
		DayOfYear,
		/// <summary>
		/// Specifies the property "WeekOfMonth".
		/// </summary>
		WeekOfMonth,
		/// <summary>
		/// Specifies the property "WeekOfYear".
		/// </summary>
		WeekOfYear
	}
}
