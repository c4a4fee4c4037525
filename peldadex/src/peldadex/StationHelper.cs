/*
 * Static helpers for stations. They bring a process's main window to the front through user32's
 * SetForegroundWindow, switch the current thread's culture, and read or write the screen saver
 * flag in the current user's registry. They also pack and unpack the '#'-separated value strings
 * used for graphs.
 */
namespace peldadex
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Diagnostics;
    using System.Globalization;
    using System.Runtime.InteropServices;
    using System.Threading;
    using Common.Logging;
    using Microsoft.Win32;

    /// <summary>
    /// Class provides useful static methods and objects for stations (bring station to front, screen saver registry key,...etc.)
    /// </summary>
    internal class StationHelper
    {
        private static readonly ILog LOG = LogManager.GetLogger(typeof(Program));
        /// <summary>
        /// CreateSubKey opens the key, or creates it if it is absent, when the class is first used,
        /// and keeps it open for writing.
        /// </summary>
        private static RegistryKey _regkeyScreenSaver = Registry.CurrentUser.CreateSubKey("Control Panel\\Desktop");

        [DllImport("user32.dll", EntryPoint = "SetForegroundWindow")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        public static void BringToFront(Process i_process)
        {
            SetForegroundWindow(i_process.MainWindowHandle);
        }

        /// <summary>
        /// Returns a new CultureInfo built from the name of the culture in effect before the
        /// change, so the caller can restore it. Because of the false argument, the new culture
        /// ignores the user's overrides.
        /// </summary>
        public static CultureInfo SetCultureInfo(string i_culture)
        {
            CultureInfo tempCulture;
            tempCulture = new CultureInfo(CultureInfo.CurrentCulture.Name); 
            Thread.CurrentThread.CurrentCulture = new CultureInfo(i_culture, false);
            return tempCulture;
        }

        public static CultureInfo SetUICultureInfo(string i_culture)
        {
            CultureInfo tempCulture;
            tempCulture = new CultureInfo(CultureInfo.CurrentUICulture.Name); 
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(i_culture, false);
            return tempCulture;
        }

        public static object ScreenSaverRegKey
        {
            get { return _regkeyScreenSaver.GetValue("ScreenSaveActive"); }
            set { _regkeyScreenSaver.SetValue("ScreenSaveActive", value ?? "0"); }
        }

        /// <summary>
        /// Appends 0 before splitting, so the empty piece after a trailing '#' parses, and puts an
        /// extra 0 at index 0: 3#4# gives [0, 3, 4, 0]. A number that fails to parse is logged, and
        /// the slots after it stay 0.
        /// </summary>
        public static double[] ExtractFromString(string i_values)
        {
            double[] array = null;
            string[] strarray = null;
            try
            {
                strarray = (i_values + "0").Split('#');
                array = new double[strarray.Length + 1];

                array[0] = 0;
                for (int i = 0; i < strarray.Length; i++)
                    array[i + 1] = double.Parse(strarray[i],System.Globalization.CultureInfo.InvariantCulture);
            }
            catch (Exception e)
            {LOG.Warn(e);}
            return array;
        }

        public static string CreateGraphValues(List<int> i_list)
        {
            String rString = "";

            for (int i = 0; i < i_list.Count; i++)
                rString += i_list[i].ToString() + "#";

            return rString;
        }

        /// <summary>
        /// Requires N_AVERAGE_POWER to hold double values. Because of the &gt;= test, the last of
        /// equal maxima wins, so values 5, 8, 8 give index 2; an empty table gives 0.
        /// </summary>
        public static int GetIndexOfMaxRepetion(DataTable t)
        {
            double curval = 0;
            double tableval = 0;
            int index = 0;

              for (int i = 0; i < t.Rows.Count; i++)
              {
                tableval = (double)t.Rows[i]["N_AVERAGE_POWER"];
                if (tableval >= curval)
                {
                    curval = tableval;
                    index = i;
                }
              }
            return index;
        }

        /// <summary>
        /// Collapses a leading run of 0# entries into one: 0#0#0#0#5# loses four characters and
        /// becomes 0#0#5#, then loses two more and becomes 0#5#.
        /// </summary>
        public static string NormalizeDataString(string i_data)
        {
            if (i_data.StartsWith("0#0#0#"))
                return NormalizeDataString(i_data.Remove(1,4));
            else if (i_data.StartsWith("0#0#"))
                return i_data.Remove(1,2);
            else
                return i_data;
        }

    }
}
