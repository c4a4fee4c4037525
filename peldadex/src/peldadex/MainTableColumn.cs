/*
 * Holds the 32 column names of the main value table as string constants, so code refers to columns
 * by constant rather than by literal. Every value starts with "N_". Twelve measures come in pairs,
 * a plain column and one with an "_IN" suffix; the other eight constants have no such partner.
 * Most values copy the constant's own name after the prefix, so a new column should follow that
 * pattern and, if it is paired, get both forms.
 */
#region Using directives


#endregion

namespace peldadex
{
    /// <summary>
    /// Column names of the main value table.
    /// </summary>
    public static class MainTableColumn
    {
        /// <summary>
        /// The key column has no "_IN" partner.
        /// </summary>
        public const string VALUE_ID = "N_VALUE_ID";
        public const string LOAD_REP_IN = "N_LOAD_REP_IN";
        public const string LOAD_REP = "N_LOAD_REP";
        public const string DISP_REP_IN = "N_DISP_REP_IN";
        public const string DISP_REP = "N_DISP_REP";
        public const string AVERAGE_POWER_IN = "N_AVERAGE_POWER_IN";
        public const string AVERAGE_POWER = "N_AVERAGE_POWER";
        public const string AVERAGE_VELOCITY_IN = "N_AVERAGE_VELOCITY_IN";
        public const string AVERAGE_VELOCITY = "N_AVERAGE_VELOCITY";
        /// <summary>
        /// This and the two percent-of-peak columns below have no "_IN" partner.
        /// </summary>
        public const string PERC_AVG_POWER_VEL = "N_PERC_AVG_POWER_VEL";
        public const string PEAK_POWER_IN = "N_PEAK_POWER_IN";
        public const string PEAK_POWER = "N_PEAK_POWER";
        public const string PERCENT_PEAK_POWER = "N_PERCENT_PEAK_POWER";
        public const string PEAK_VELOCITY_IN = "N_PEAK_VELOCITY_IN";
        public const string PEAK_VELOCITY = "N_PEAK_VELOCITY";
        public const string PERCENT_PEAK_VELOCITY = "N_PERCENT_PEAK_VELOCITY";
        public const string DATA_REP = "N_DATA_REP";
        public const string AVG_PARTIAL_POWER_IN = "N_AVG_PARTIAL_POWER_IN";
        public const string AVG_PARTIAL_POWER = "N_AVG_PARTIAL_POWER";
        public const string AVG_PARTIAL_VELOCITY_IN = "N_AVG_PARTIAL_VELOCITY_IN";
        public const string AVG_PARTIAL_VELOCITY = "N_AVG_PARTIAL_VELOCITY";
        /// <summary>
        /// This value drops "POWER" from the constant's name, so it can't be built from the name;
        /// always use the constant.
        /// </summary>
        public const string AVG_PARTIAL_POWER_PERCENT = "N_AVG_PARTIAL_PERCENT";
        public const string AVG_PARTIAL_POWER_CALC_IN = "N_AVG_PARTIAL_POWER_CALC_IN";
        public const string AVG_PARTIAL_POWER_CALC = "N_AVG_PARTIAL_POWER_CALC";
        public const string PARTIAL_AVG_RANGE_REP = "N_PARTIAL_AVG_RANGE_REP";
        public const string ECCEN_VEL_IN = "N_ECCEN_VEL_IN";
        public const string ECCEN_VEL = "N_ECCEN_VEL";
        public const string PEAK_FORCE_IN = "N_PEAK_FORCE_IN";
        public const string PEAK_FORCE = "N_PEAK_FORCE";
        public const string PEAK_FORCE_CALC_IN = "N_PEAK_FORCE_CALC_IN";
        public const string PEAK_FORCE_CALC = "N_PEAK_FORCE_CALC";
        /// <summary>
        /// Like the other percent columns, this one has no "_IN" partner.
        /// </summary>
        public const string PEAK_FORCE_PERCENT = "N_PEAK_FORCE_PERCENT";
    }
}
