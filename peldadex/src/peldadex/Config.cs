/*
 * Holds application-wide settings as static fields: folder paths under the user's Documents and
 * Application Data folders, the database name and parameters read from the project settings, a
 * debug flag, and window positions and sizes. An instance also loads and stores a Params object as
 * XML at the path in filepath. Read fills Param only when that file exists. Save overwrites
 * several of Param's texts before writing, so Param has to be assigned, by Read or by the caller,
 * before Save is called.
 */
namespace peldadex
{
    using System;
    using System.IO;
    using System.Xml.Serialization;

    /// <summary>
    /// Static class hold configurations attributes for this application.
    /// </summary>
    public class Config
    {
        private const string C_WORKING_DIR = "QuatalixSportsMachines";
        private const string C_REPORTS_DIR = "Reports";

        /// <summary>
        /// Static initializers run in textual order, so the fields below that build on this one or
        /// on C_DB_FILE_PATH must stay after them. Moved above, they would see null and
        /// Path.Combine would throw.
        /// </summary>
        public static string C_DATA_STORE_PATH = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), C_WORKING_DIR);

        public static string C_DATA_REPORTS_PATH = Path.Combine(C_DATA_STORE_PATH, C_REPORTS_DIR);

        public static string C_DB_FILE_PATH = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), C_WORKING_DIR);
        public static string C_DB_SERVER_TYPE = "SQLite Embedded";
        public static string C_DB_NAME = peldadex.Properties.Settings.Default.DB_NAME;
        /// <summary>
        /// Joined with a literal backslash rather than Path.Combine, so a DB_NAME of app.db gives
        /// C_DB_FILE_PATH followed by \app.db.
        /// </summary>
        public static string C_DB_NAME_FULL = C_DB_FILE_PATH + "\\" + C_DB_NAME;
        public static string C_DB_PARAMETERS = peldadex.Properties.Settings.Default.DB_PARAMS;
        public static string C_DB_USER = "DbUser";
        public static string C_DB_PASS = "Password";

        /// <summary>
        /// Full name of the log file.
        /// </summary>
        public static string C_LOG_FILE_FULL = Path.Combine(C_DB_FILE_PATH, "quatalix-power-analyzer.log");

        //raw data to db
        public static bool EnableRawData = false;
        /// <summary>
        /// Debug is true if Debug Mode is enabled.
        /// </summary>
        public static bool DebugMode = peldadex.Properties.Settings.Default.DEBUG_MODE;

        // initialization file for parameters of TWAL5.SPORTTWA cez Admin Center
        public static string cfgFile = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\QuatalixSportsMachines\\quatalix.cfg";
        public static int languageIndex = 0;

        public static int xPosFormAdminCenter = -1;
        public static int yPosFormAdminCenter = -1;
        public static int widthSizeFormAdminCenter = -1;
        public static int heightSizeFormAdminCenter = -1;

        public static int xPosFormCompetition = -1;
        public static int yPosFormCompetition = -1;
        public static int widthSizeFormCompetition = -1;
        public static int heightSizeFormCompetition = -1;

        public static int xPosFormGraphs = -1;
        public static int yPosFormGraphs = -1;
        public static int widthSizeFormGraphs = -1;
        public static int heightSizeFormGraphs = -1;

        public static int xPosNoteForm = -1;
        public static int yPosNoteForm = -1;
        public static int widthSizeNoteForm = -1;
        public static int heightSizeNoteForm = -1;

        public static int xPosPicturesForm = -1;
        public static int yPosPicturesForm = -1;
        public static int widthSizePicturesForm = -1;
        public static int heightSizePicturesForm = -1;

        public Params Param { get; set; }

        public Config()
        {
        }

        /// <summary>
        /// Deserializes the whole file into a new Params and replaces Param. When the file is
        /// absent, Param keeps its previous value, which is null on a new instance. Malformed XML
        /// makes Deserialize throw, and that exception reaches the caller.
        /// </summary>
        public void Read()
        {
            Params tItems = new Params();
            XmlSerializer des = new XmlSerializer(typeof(Params));
            if (File.Exists(filepath))
            {
                using (FileStream fs = new FileStream(filepath, FileMode.Open))
                {
                    tItems = (Params)des.Deserialize(fs);
                    Param = tItems;
                }
            }
        }

        /// <summary>
        /// Sets the ActivityType and Activity command texts to fixed strings and clears CustomText,
        /// so anything Read loaded into those properties is replaced. The file at filepath is then
        /// overwritten, not appended to.
        /// </summary>
        public void Save()
        {
            Param.ActivityTypeSelectCommand = "SELECT id, name, handler, host_name FROM ActivityType";
            Param.ActivityTypeInsertCommand = "SELECT id, name, handler, host_name FROM ActivityType";
            Param.ActivityTypeUpdateCommand = "SELECT id, name, handler, host_name FROM ActivityType";
            Param.ActivityTypeDeleteCommand = "SELECT id, name, handler, host_name FROM ActivityType";
            Param.ActivityTypeHost = "SELECT DISTINCT[host_name] FROM ActivityType";
            
            Param.ActivitySelectCommand = "SELECT id, name, type_id, due_date, time_zone, enable_until, domaid_id, prerequisite_id, owner_id, flags FROM Activity";
            Param.ActivityInsertCommand = "";
            Param.ActivityUpdateCommand = "";
            Param.ActivityDeleteCommand = "";

            Param.CustomText = "";
            XmlSerializer serializer = new XmlSerializer(typeof(Params));
            TextWriter textWriter = new StreamWriter(filepath, false);
            serializer.Serialize(textWriter, Param);
            textWriter.Close();
        }

        /// <summary>
        /// XmlSerializer reads and writes each public read/write property here and needs the public
        /// parameterless constructor below. A renamed property no longer matches the element names
        /// in a file saved earlier.
        /// </summary>
        [Serializable]
        public class Params
        {
            public string ActivityTypeHost { get; set; }
            public string ActivityTypeSelectCommand { get; set; }
            public string ActivityTypeInsertCommand { get; set; }
            public string ActivityTypeUpdateCommand { get; set; }
            public string ActivityTypeDeleteCommand { get; set; }
            public string ActivitySelectCommand { get; set; }
            public string ActivityInsertCommand { get; set; }
            public string ActivityUpdateCommand { get; set; }
            public string ActivityDeleteCommand { get; set; }
            public string CustomText { get; set; }
            public Params()
            {
            }
        }

        /// <summary>
        /// Full path name of the configuration file.
        /// </summary>
        public static string filepath = "";

    }
}
