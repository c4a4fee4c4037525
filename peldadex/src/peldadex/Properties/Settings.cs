/*
 * Gives typed access to stored settings through ApplicationSettingsBase. Each property reads or
 * writes the value under a key equal to its own name and casts it to the declared type, falling
 * back to its DefaultSettingValue when nothing is stored. One synchronized instance is shared
 * through Default. Besides the first-run flag, it holds the database name and parameters, a debug
 * switch, date patterns, a currency symbol and flag, and the number, money and percent format
 * patterns.
 */
namespace peldadex.Properties
{
    /// <summary>
    /// Application settings read by Config, MainForm and Classes/Values.cs. FIRST_RUN is user
    /// scoped because MainForm saves it; the others are application scoped.
    /// </summary>
    internal sealed class Settings : System.Configuration.ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the instance so it can be used from several threads; it is created
        /// once, when the class is first used.
        /// </summary>
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// Stored per user and writable; the default is "Y". A written value persists only after
        /// Save is called on the instance.
        /// </summary>
        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("Y")]
        public string FIRST_RUN
        {
            // The indexer key must match a defined setting name; an unknown name throws at run
            // time.
            get { return (string)this["FIRST_RUN"]; }
            set { this["FIRST_RUN"] = value; }
        }

        /// <summary>
        /// Application-scoped settings have no setter here and are read-only at run time.
        /// </summary>
        [System.Configuration.ApplicationScopedSetting]
        [System.Configuration.DefaultSettingValue("quatalix.db")]
        public string DB_NAME
        {
            get { return (string)this["DB_NAME"]; }
        }

        [System.Configuration.ApplicationScopedSetting]
        [System.Configuration.DefaultSettingValue("Version=3;")]
        public string DB_PARAMS
        {
            get { return (string)this["DB_PARAMS"]; }
        }

        [System.Configuration.ApplicationScopedSetting]
        [System.Configuration.DefaultSettingValue("False")]
        public bool DEBUG_MODE
        {
            // The default text "False" converts to false; the cast needs the stored value to be a
            // bool.
            get { return (bool)this["DEBUG_MODE"]; }
        }

        /// <summary>
        /// Date patterns are .NET custom format strings: two-digit day and month and a four-digit
        /// year separated by points, with DateTimeFormat adding 24-hour time with seconds.
        /// </summary>
        [System.Configuration.ApplicationScopedSetting]
        [System.Configuration.DefaultSettingValue("dd.MM.yyyy")]
        public string DateFormat
        {
            get { return (string)this["DateFormat"]; }
        }

        [System.Configuration.ApplicationScopedSetting]
        [System.Configuration.DefaultSettingValue("dd.MM.yyyy HH:mm:ss")]
        public string DateTimeFormat
        {
            get { return (string)this["DateTimeFormat"]; }
        }

        [System.Configuration.ApplicationScopedSetting]
        [System.Configuration.DefaultSettingValue("€")]
        public string CurrencyString
        {
            get { return (string)this["CurrencyString"]; }
        }

        [System.Configuration.ApplicationScopedSetting]
        [System.Configuration.DefaultSettingValue("False")]
        public bool CurrencyStart
        {
            get { return (bool)this["CurrencyStart"]; }
        }

        /// <summary>
        /// Money patterns are split by sign into positive, negative and zero. "#,##0.00" groups
        /// thousands and keeps two decimals, so 1234.5 becomes "1,234.50" under the invariant
        /// culture.
        /// </summary>
        [System.Configuration.ApplicationScopedSetting]
        [System.Configuration.DefaultSettingValue("#,##0.00")]
        public string MoneyFormatPositive
        {
            get { return (string)this["MoneyFormatPositive"]; }
        }

        [System.Configuration.ApplicationScopedSetting]
        [System.Configuration.DefaultSettingValue("-#,##0.00")]
        public string MoneyFormatNegative
        {
            get { return (string)this["MoneyFormatNegative"]; }
        }

        [System.Configuration.ApplicationScopedSetting]
        [System.Configuration.DefaultSettingValue("0.00")]
        public string MoneyFormatZero
        {
            get { return (string)this["MoneyFormatZero"]; }
        }

        /// <summary>
        /// Precise amounts keep four decimals: 2.5 becomes "2.5000" and 1234.5 becomes
        /// "1,234.5000".
        /// </summary>
        [System.Configuration.ApplicationScopedSetting]
        [System.Configuration.DefaultSettingValue("#,##0.0000")]
        public string PreciseAmountPositive
        {
            get { return (string)this["PreciseAmountPositive"]; }
        }

        [System.Configuration.ApplicationScopedSetting]
        [System.Configuration.DefaultSettingValue("-#,##0.0000")]
        public string PreciseAmountNegative
        {
            get { return (string)this["PreciseAmountNegative"]; }
        }

        /// <summary>
        /// The % sign in a pattern multiplies the value by 100: 0.256 with "0.00 %" gives "25.60
        /// %", and with "0 %" gives "26 %".
        /// </summary>
        [System.Configuration.ApplicationScopedSetting]
        [System.Configuration.DefaultSettingValue("0.00 %")]
        public string PrecisePercentPositive
        {
            get { return (string)this["PrecisePercentPositive"]; }
        }

        [System.Configuration.ApplicationScopedSetting]
        [System.Configuration.DefaultSettingValue("-0.00 %")]
        public string PrecisePercentNegative
        {
            get { return (string)this["PrecisePercentNegative"]; }
        }

        [System.Configuration.ApplicationScopedSetting]
        [System.Configuration.DefaultSettingValue("0 %")]
        public string PercentFormatPositive
        {
            get { return (string)this["PercentFormatPositive"]; }
        }

        [System.Configuration.ApplicationScopedSetting]
        [System.Configuration.DefaultSettingValue("-0 %")]
        public string PercentFormatNegative
        {
            get { return (string)this["PercentFormatNegative"]; }
        }

        [System.Configuration.ApplicationScopedSetting]
        [System.Configuration.DefaultSettingValue("0 %")]
        public string PercentFormatZero
        {
            get { return (string)this["PercentFormatZero"]; }
        }

        /// <summary>
        /// Plain doubles keep two decimals: 3.14159 with "0.00" gives "3.14". The zero case uses
        /// "0".
        /// </summary>
        [System.Configuration.ApplicationScopedSetting]
        [System.Configuration.DefaultSettingValue("0.00")]
        public string DoubleFormatPositive
        {
            get { return (string)this["DoubleFormatPositive"]; }
        }

        [System.Configuration.ApplicationScopedSetting]
        [System.Configuration.DefaultSettingValue("-0.00")]
        public string DoubleFormatNegative
        {
            get { return (string)this["DoubleFormatNegative"]; }
        }

        [System.Configuration.ApplicationScopedSetting]
        [System.Configuration.DefaultSettingValue("0")]
        public string DoubleFormatZero
        {
            get { return (string)this["DoubleFormatZero"]; }
        }
    }
}
