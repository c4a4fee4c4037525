/*
 * Integer positions for the repetition values, numbered 0 to 12 with no gaps, one per value.
 */
#region Using directives


#endregion

namespace peldadex.Classes
{
    /// <summary>
    /// Enumeration for the marked rows in the zed table.
    /// </summary>
    public static class RepPosition
    {
        public const int VALUE_ID = 0;
        public const int LOAD_REP = 1;
        public const int AVERAGE_POWER = 2;
        public const int AVERAGE_VELOCITY = 3;
        public const int PERC_AVG_POWER_VEL = 4;
        public const int PEAK_POWER = 5;
        public const int PEAK_VELOCITY = 6;
        public const int PERCENT_PEAK_VELOCITY = 7;
        public const int DATA = 8;
        public const int ECCEN_VEL = 9;
        public const int AVG_PARTIAL_POWER = 10;
        public const int PARTIAL_AVG_RANGE_REP = 11;
        public const int PEAK_FORCE = 12;
        /// <summary>
        /// Equals the number of positions above; adding a position means raising this count too.
        /// </summary>
        public const int RepPositionCount = 13;
    }
}
