/*
 * Holds static state shared by every Station instance: a CSV separator, display unit multipliers
 * each paired with a label, a logger, flags for graph drawing, message boxes and circuit training,
 * and private delegate types such as one taking an XPTable row.
 */
namespace peldadex
{
    public partial class Station : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Load unit defaults to kilograms, matching loadUnitMlt of 1.0 and the kg labels.
        /// </summary>
        public static E_MC_LoadUnits myMC_LoadUnits = E_MC_LoadUnits.E_MC_LoadUnits_KG;

        public static string CSV_SEP = ",";

        public static double loadUnitMlt = 1.0;

        public static string loadUnitStrFull = "[kg]";

        public static string loadUnitStrShort = "kg";

        /// <summary>
        /// Multiplier 1000 sits beside the "[mm]" label, so a length of 0.25 multiplied by it gives
        /// 250.
        /// </summary>
        public static double lenghtUnitMlt = 1000.0;

        public static string lenghtUnitStr = "[mm]";

        public static double velUnitMlt = 1.0;

        public static string velUnitStr = "[m/s]";

        public static double forceUnitMlt = 1.0;

        public static string forceUnitStr = "[N]";

        public static double powerUnitMlt = 1.0;

        public static string powerUnitStr = "[W]";

        /// <summary>
        /// One logger serves the whole class, keyed by the Station type.
        /// </summary>
        private static readonly Common.Logging.ILog LOG = Common.Logging.LogManager.GetLogger(typeof(Station));

        private delegate void _ChangeXAxisType(peldadex.Charting.ChartPanePrototype.XAxisSwitch i_type);

        public static bool isRawGraphEnabled = false;

        public static bool isDrawGraphNecessary = true;

        private delegate void _setShowAvgPower();

        private delegate void _setShowAvgPowerPartial();

        private delegate void _setShowAvgVelocity();

        private delegate void _setShowPeakForce();

        private delegate void _setShowPeakPower();

        private delegate void _setShowPeakVelocity();

        private delegate void addRowToXpTable(XPTable.Models.Row xpRow);

        private delegate void setCmbSportSelectedItem(object item);

        /// <summary>
        /// These flags are public and static, so changing one affects every Station at once.
        /// </summary>
        public static bool isMessageBoxNeeded = true;

        public static bool isCircTrain = false;
    }
}
