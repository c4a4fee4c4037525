/*
 * Starts the application and saves and restores the window layout. Main loads native SQL types,
 * points log4net at a log directory, loads the pipe-separated language table and shows a splash
 * form. It then reads flags and an optional database update from the command line, opens a console
 * in development mode and runs the main form. The static language table is shared state:
 * GetLngString and ReadConfig index into it, so LoadLanguageFile must run before either.
 * ReadConfig and SaveConfig use the same one-value-per-line layout in the same order, so a field
 * added to one must be added to the other at the same position.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using peldadex.Classes;
using Common.Logging;
using log4net;
using log4net.Config;
using log4net.Util;
using System.Drawing;
using System.Runtime.InteropServices;

namespace peldadex
{
    static class Program
    {
        [DllImport("user32.dll")]
        public static extern int GetKeyState(byte lpKeyState);

        /// <summary>
        /// Called from Main only in development mode; its result is stored in consoleReady.
        /// </summary>
        [DllImport("kernel32")]
        static extern bool AllocConsole();

        private static readonly Common.Logging.ILog LOG = Common.Logging.LogManager.GetLogger(typeof(Program));

        /// <summary>
        /// Becomes true only when AllocConsole reports success.
        /// </summary>
        public static bool consoleReady = false;
        public static bool isDevelopment = false;
        public static bool useRawData = false;

        /// <summary>
        /// Each row is one line of the language file split on '|'. A column is picked by
        /// Config.languageIndex, and row 0 is handed to LanguageForm as the list of installed
        /// languages.
        /// </summary>
        public static List<string[]> lngTable = null;
        /// <summary>
        /// fileLine is 1-based: GetLngString(5) with languageIndex 2 returns lngTable[4][2]. A null
        /// table, a missing row or a missing column all return "???" instead of throwing.
        /// </summary>
        public static string GetLngString(int fileLine)
        {
            try
            {
                return lngTable[fileLine - 1][Config.languageIndex];
            }
            catch
            {
                return "???";
            }
            
        }
        /// <summary>
        /// Read 16bit integer from stream
        /// </summary>
        /// <param name="br"></param>
        /// <returns></returns>
        public static int ReadLineFromStream(ref StreamReader br)
        {
            // At end of stream ReadLine gives null, which Convert.ToInt16 turns into 0. Text that
            // is not numeric or lies outside -32768..32767, such as "40000", throws and is caught
            // below, so each bad or missing line also reads as 0.
            string temp = br.ReadLine();
            try
            {
                return Convert.ToInt16(temp);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Check if form position is in bonds
        /// </summary>
        /// <param name="xPos"></param>
        /// <param name="yPos"></param>
        /// <param name="winBonds"></param>
        public static void CheckIsWinPos(ref int xPos, ref int yPos, Rectangle winBonds)
        {
            // Each axis is checked on its own and only against the upper limit. With a width of
            // 1920, an x of 2000 becomes 0 while y is kept, and negative positions are left as
            // they are.
            if (xPos > winBonds.Width)
            {
                xPos = 0;
            }

            if (yPos > winBonds.Height)
            {
                yPos = 0;
            }
        }

        /// <summary>
        /// Read Config file 
        /// </summary>
        /// <param name="installLanguageForce"></param>
        /// <param name="winBonds"></param>
         public static void ReadConfig(bool installLanguageForce, Rectangle winBonds)
        {
            // Uses row 0 of lngTable and the current language index, so the language file must
            // already be loaded.
            LanguageForm getLang = new LanguageForm();
            getLang.InstaledLanguages(lngTable[0], Config.languageIndex);
            if (installLanguageForce)
            {
                // A forced language choice shows the dialog whether or not a config file exists.
                getLang.ShowDialog();
            }

            bool exist = File.Exists(Config.cfgFile);
            FileStream getCfg = null;

            if (!exist)
            {
                // The open below uses FileMode.Open, which throws FileNotFoundException if the
                // file is still absent after the dialog closes.
                getLang.ShowDialog();
            }
              
            getCfg = new FileStream(Config.cfgFile, FileMode.Open);

            StreamReader br = new StreamReader(getCfg);

            // The read order must match SaveConfig: the language index, then five groups of x, y,
            // width and height.
            Config.languageIndex = ReadLineFromStream(ref br);

            Config.xPosFormAdminCenter = ReadLineFromStream(ref br);
            Config.yPosFormAdminCenter = ReadLineFromStream(ref br);
            Config.widthSizeFormAdminCenter = ReadLineFromStream(ref br);
            Config.heightSizeFormAdminCenter = ReadLineFromStream(ref br);
            // Runs after both coordinates of a group are read, so the stored position is replaced
            // before any form uses it.
            CheckIsWinPos(ref Config.xPosFormAdminCenter, ref Config.yPosFormAdminCenter, winBonds);

            Config.xPosFormCompetition = ReadLineFromStream(ref br);
            Config.yPosFormCompetition = ReadLineFromStream(ref br);
            Config.widthSizeFormCompetition = ReadLineFromStream(ref br);
            Config.heightSizeFormCompetition = ReadLineFromStream(ref br);
            CheckIsWinPos(ref Config.xPosFormCompetition, ref Config.yPosFormCompetition, winBonds);

            Config.xPosFormGraphs = ReadLineFromStream(ref br);
            Config.yPosFormGraphs = ReadLineFromStream(ref br);
            Config.widthSizeFormGraphs = ReadLineFromStream(ref br);
            Config.heightSizeFormGraphs = ReadLineFromStream(ref br);
            CheckIsWinPos(ref Config.xPosFormGraphs, ref Config.yPosFormGraphs, winBonds);

            Config.xPosNoteForm = ReadLineFromStream(ref br);
            Config.yPosNoteForm = ReadLineFromStream(ref br);
            Config.widthSizeNoteForm = ReadLineFromStream(ref br);
            Config.heightSizeNoteForm = ReadLineFromStream(ref br);
            CheckIsWinPos(ref Config.xPosNoteForm, ref Config.yPosNoteForm, winBonds);

            Config.xPosPicturesForm = ReadLineFromStream(ref br);
            Config.yPosPicturesForm = ReadLineFromStream(ref br);
            Config.widthSizePicturesForm = ReadLineFromStream(ref br);
            Config.heightSizePicturesForm = ReadLineFromStream(ref br);
            CheckIsWinPos(ref Config.xPosPicturesForm, ref Config.yPosPicturesForm, winBonds);

            br.Close();
            getCfg.Close();
        }

        /// <summary>
        /// Save Config file 
        /// </summary> 
        public static void SaveConfig()
        {
            // FileMode.Create truncates an existing file, so the 21 lines written below replace
            // the old contents completely.
            FileStream getCfg = new FileStream(Config.cfgFile, FileMode.Create);
            StreamWriter bw = new StreamWriter(getCfg);

            bw.WriteLine(Config.languageIndex.ToString());

            bw.WriteLine(Config.xPosFormAdminCenter.ToString());
            bw.WriteLine(Config.yPosFormAdminCenter.ToString());
            bw.WriteLine(Config.widthSizeFormAdminCenter.ToString());
            bw.WriteLine(Config.heightSizeFormAdminCenter.ToString());

            bw.WriteLine(Config.xPosFormCompetition.ToString());
            bw.WriteLine(Config.yPosFormCompetition.ToString());
            bw.WriteLine(Config.widthSizeFormCompetition.ToString());
            bw.WriteLine(Config.heightSizeFormCompetition.ToString());

            bw.WriteLine(Config.xPosFormGraphs.ToString());
            bw.WriteLine(Config.yPosFormGraphs.ToString());
            bw.WriteLine(Config.widthSizeFormGraphs.ToString());
            bw.WriteLine(Config.heightSizeFormGraphs.ToString());

            bw.WriteLine(Config.xPosNoteForm.ToString());
            bw.WriteLine(Config.yPosNoteForm.ToString());
            bw.WriteLine(Config.widthSizeNoteForm.ToString());
            bw.WriteLine(Config.heightSizeNoteForm.ToString());

            bw.WriteLine(Config.xPosPicturesForm.ToString());
            bw.WriteLine(Config.yPosPicturesForm.ToString());
            bw.WriteLine(Config.widthSizePicturesForm.ToString());
            bw.WriteLine(Config.heightSizePicturesForm.ToString());

            bw.Close();
            getCfg.Close();
        } 

        /// <summary>
        /// Load lan file
        /// </summary>
        public static void LoadLanguageFile()
        {
            // The path is relative, so it resolves against the current working directory.
            // StreamReader decodes as UTF-16 little-endian unless a byte order mark says
            // otherwise.
            FileStream fsl = new FileStream("Quatalix.lng", FileMode.Open, FileAccess.Read);
            StreamReader srl = new StreamReader(fsl, Encoding.Unicode);

            if (lngTable == null)
            {
                lngTable = new List<string[]>();
            }
            // Clearing first makes a reload replace the rows instead of appending a second copy.
            lngTable.Clear();
            string line;
            string[] values = null;
            while ((line = srl.ReadLine()) != null)
            {
                // A line "a|b|c" becomes three columns indexed 0 to 2. An empty line becomes one
                // empty column, which still counts as a row, so later line numbers stay aligned.
                values = line.Split('|');
                lngTable.Add(values);
            }

            srl.Close();
            fsl.Close();
        }

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        private static void Main(string[] args)
        {
            // Runs first so the native SQL types are available before any database code is
            // reached.
            SqlServerTypes.Utilities.LoadNativeAssemblies(AppDomain.CurrentDomain.BaseDirectory);
            // The property is set before XmlConfigurator.Configure, so the log4net configuration
            // can resolve LogDirectory when its appenders are created.
            GlobalContext.Properties["LogDirectory"] = Config.C_DB_FILE_PATH;
            XmlConfigurator.Configure();
            LOG.Info("Power analyzer is starting up");

            
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Runs outside the try below, so an exception here leaves Main without being logged by
            // its catch.
            LoadLanguageFile();            
            SplashUtility<FormSplash>.Show();

            Repository.Update dbUpdater = null;
            try
            {
                if (args.Length != 0)
                {
                    for (int i = 0; i < args.Length; i++)
                    {
                        // "development" is matched in any case, but "useRawData" only in exact
                        // case. Every argument is checked, so both flags may appear in any
                        // position.
                        if (args[i].ToLower() == "development")
                        {
                            isDevelopment = true;
                        }
                        if (args[i] == "useRawData")
                        {
                            useRawData = true;
                        }
                    }
                    // A first argument that is one of the flags above is also lower-cased and
                    // handed to the updater.
                    try
                    {
                        // Only the first argument selects the update, and it is passed in lower
                        // case. Any failure while constructing the updater is logged, and startup
                        // continues without it.
                        if (args[0].ToLower() == "update-all")
                            dbUpdater = new Repository.Update("update-all");
                        else
                            dbUpdater = new Repository.Update(args[0].ToLower());
                    }
                    catch (Exception ex) { LOG.Error(ex); }
                }

                if (isDevelopment)
                {
                    // If kernel32 cannot be loaded, the exception is ignored and consoleReady
                    // stays false.
                    try { consoleReady = AllocConsole(); } catch (DllNotFoundException) { }
                } 

                // Blocks until the main form closes. Any exception that escapes the message loop
                // is logged by the catch below, and then Main returns.
                Application.Run(new MainForm());                
            }
            catch (Exception ex)
            {
                LOG.Error(ex);
            }

        }
    }
}
