/*
 * Implements a small always-on-top dialog for picking the interface language and defines public
 * static integers 1 to 144 that other code reads through the class. The caller constructs the form
 * and then fills the combo box with InstaledLanguages, which also preselects the current language.
 * Pressing Ok calls Program.LoadLanguageFile, writes the chosen index to Config.languageIndex and
 * calls Program.SaveConfig, in that order. The dialog pulls itself back to the front whenever it
 * loses activation.
 */
using System;
using System.Windows.Forms;

namespace peldadex
{
    public partial class LanguageForm : Form
    {
        /// <summary>
        /// The constructor only builds the designer controls, so the combo box starts with the
        /// designer's two entries until InstaledLanguages replaces them.
        /// </summary>
        public LanguageForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must be called after construction, because it uses comboBox1, which InitializeComponent
        /// creates. The instaled argument is a position in the passed array, not in the designer's
        /// list: for three names and instaled = 2, the third name is shown selected.
        /// </summary>
        public void InstaledLanguages(String[] instaledLangugaesStr, int instaled)
        {
            // Clearing first removes the designer's preset entries and any earlier call's entries,
            // so repeated calls do not pile up duplicates.
            comboBox1.Items.Clear();
            // A null array throws here on Length; an empty array leaves the box empty, and then
            // only -1 is an accepted index below.
            for (int i = 0; i < instaledLangugaesStr.Length; i++)
            {
                comboBox1.Items.Add(instaledLangugaesStr[i]);
            }

            // ComboBox accepts -1 (no selection) or 0 to Count - 1; any other value throws
            // ArgumentOutOfRangeException, so instaled must fit the array just loaded.
            comboBox1.SelectedIndex = instaled;
        }

        private void buttonOKLanguage_Click(object sender, EventArgs e)
        {
            // This call runs on every click, before the selection check, so it still happens when
            // the dialog then stays open.
            Program.LoadLanguageFile();

            // With no language selected (text typed into the box) the dialog stays open: -1 saved
            // as the language index would turn every label into "???" for good.
            if (comboBox1.SelectedIndex < 0) return;
            // SelectedIndex is an index into the list loaded by InstaledLanguages, so the stored
            // value only makes sense if that list keeps the same order the rest of the program
            // uses.
            Config.languageIndex = comboBox1.SelectedIndex;
            // Saving follows the assignment so the written config holds the new index; closing
            // last means a SaveConfig exception leaves the dialog open.
            Program.SaveConfig();
            this.Close();
        }

        /// <summary>
        /// Handler wired to Deactivate in the designer; together with TopMost it keeps this dialog
        /// in front of the user's other windows.
        /// </summary>
        private void LanguageForm_Deactivate(object sender, EventArgs e)
        {
            // Activate is called on every deactivation, so switching to another window brings the
            // dialog straight back until Close runs from the Ok handler.
            this.Activate();
        }

        /// <summary>
        /// The following public static integers number from 1 to 144, each one greater than the
        /// last with no gaps or repeats; inserting an entry in the middle would mean renumbering
        /// every entry after it.
        /// </summary>
        public static int FIRST_LANGUAGE_LINE = 1;
        public static int PERC_OF_BEST_LINE = 2;
        public static int ABOUT_LINE = 3;
        public static int ADD_EXERCISE_LINE = 4;
        public static int ADD_GROUP_LINE = 5;
        public static int ADD_IBUTTON_LINE = 6;
        public static int ADD_PERSON_LINE = 7;
        public static int ADD_PICTURE_LINE = 8;
        public static int ADD_LINE = 9;
        public static int ADMIN_CENTER_LINE = 10;
        public static int ALL_GRAPHS_LINE = 11;
        public static int APPLICATION_LINE = 12;
        public static int ASSIGNED_IBUTTON_LINE = 13;
        public static int AUDIO_LIMITS_LINE = 14;
        public static int AVERAGE_VALUES_LINE = 15;
        public static int AVG_LINE = 16;
        public static int AVG_POWER_LINE = 17;
        public static int AVERAGE_POWER_LINE = 18;
        public static int AVG_VELOCITY_LINE = 19;
        public static int AVERAGE_VELOCITY_LINE = 20;
        public static int BACK_SQUAT_LINE = 21;
        public static int BENCH_PRESS_LINE = 22;
        public static int CM_LINE = 23;
        public static int COLLAPSE_LINE = 24;
        public static int COMPACT_VIEW_LINE = 25;
        public static int COPY_LINE = 26;
        public static int DATA_DIRECTORY_LINE = 27;
        public static int DATE_LINE = 28;
        public static int DATE_OF_BIRTH_LINE = 29;
        public static int DELETE_ALL_REPS_LINE = 30;
        public static int DELETE_ALL_LINE = 31;
        public static int DELETE_EXERCISE_LINE = 32;
        public static int DELETE_GROUP_LINE = 33;
        public static int DELETE_IBUTTON_LINE = 34;
        public static int DELETE_LAST_REP_LINE = 35;
        /// <summary>
        /// The list is mostly alphabetical, but not in every case: QUATALIX_UNIT_SETUP_LINE = 129
        /// comes after SUMMARY_LINE = 128.
        /// </summary>
        public static int DELETE_LAST_LINE = 36;
        public static int DELETE_PERSON_LINE = 37;
        public static int DELETE_PICTURE_LINE = 38;
        public static int DELETE_REP_LINE = 39;
        public static int DELETE_ROW_LINE = 40;
        public static int DELETE_LINE = 41;
        public static int DESCRIPTION_LINE = 42;
        public static int DISPLACEMENT1_LINE = 43;
        public static int DISPLACEMENT2_LINE = 44;
        public static int DISPLACEMENT_LINE = 45;
        public static int DISTANCE_LINE = 46;
        public static int DO_YOU_WANT_TO_SAVE_RESULTS_LINE = 47;
        public static int ECCENTRIC_VELOCITY_LINE = 48;
        public static int ECCENTRIC_LINE = 49;
        public static int EXERCISE_DETAILS_LINE = 50;
        public static int EXERCISE_LINE = 51;
        public static int EXERCISES_LINE = 52;
        public static int EXPAND_LINE = 53;
        public static int EXPORT_CSV_LINE = 54;
        public static int EXPORT_RAW_DATA_TO_CSV_FILE_LINE = 55;
        public static int EXPORT_SUMMARY_DATA_TO_CSV_FILE_LINE = 56;
        public static int FILE_LINE = 57;
        public static int FILTER_LINE = 58;
        public static int FIRST_NAME_LINE = 59;
        public static int FORCE_LINE = 60;
        public static int GENDER_LINE = 61;
        public static int GROUP_DETAILS_LINE = 62;
        public static int GROUPS_PERSONS_LINE = 63;
        public static int GROUP_LINE = 64;
        public static int HEIGHT_LINE = 65;
        public static int HELP_LINE = 66;
        public static int IBUTTONS_LINE = 67;
        public static int ID_LINE = 68;
        public static int IMPERIAL_LINE = 69;
        public static int IN_USE_LINE = 70;
        public static int KG_LINE = 71;
        public static int LANGUAGE_LINE = 72;
        public static int LAST_NAME_LINE = 73;
        public static int LEADERBOARD_LINE = 74;
        public static int LOAD_LINE = 75;
        public static int M_LINE = 76;
        public static int MAX_LINE = 77;
        public static int METRIC_LINE = 78;
        public static int MICROCOMPUTER_CONNECT_LINE = 79;
        public static int MICROCOMPUTER_DISCONNECT_LINE = 80;
        public static int MIN_LINE = 81;
        public static int NA_LINE = 82;
        public static int NAME_LINE = 83;
        public static int NEW_EXERCISE_LINE = 84;
        public static int NEW_GROUP_LINE = 85;
        public static int NEW_IBUTTON_LINE = 86;
        public static int NEW_LINE = 87;
        public static int NEW_PERSON_LINE = 88;
        public static int NUM_ABR_LINE = 89;
        public static int NOTE_LINE = 90;
        public static int OK_LINE = 91;
        public static int OPEN_LINE = 92;
        public static int OPEN_FOLDER_LINE = 93;
        public static int OPEN_PERSON_LINE = 94;
        public static int PAGE_SETUP_LINE = 95;
        public static int PART_AVG_POWER_LINE = 96;
        public static int PARTIAL_AVG_POWER_LINE = 97;
        public static int PARTIAL_AVG_POWER_RANGE_LINE = 98;
        public static int PARTIAL_VALUES_LINE = 99;
        public static int PEAK_LINE = 100;
        public static int PEAK_FORCE_LINE = 101;
        public static int PEAK_POWER_LINE = 102;
        public static int PEAK_VALUES_LINE = 103;
        public static int PEAK_VELOCITY_LINE = 104;
        public static int PERSON_DETAILS_LINE = 105;
        public static int PERSON_LINE = 106;
        public static int PLEASE_READ_IBUTTON_LINE = 107;
        public static int POWER_ANALYZER_LINE = 108;
        public static int POWER_LINE = 109;
        public static int PRINT_LINE = 110;
        public static int RANK_LINE = 111;
        public static int RAW_DATA_FOR_REPETITION_LINE = 112;
        public static int READ_MEMORY_LINE = 113;
        public static int READY_LINE = 114;
        public static int REFRESH_LINE = 115;
        public static int REFRESH_USB_LINE = 116;
        public static int REP_HASH_LINE = 117;
        public static int REP_ONLY_LINE = 118;
        public static int REPETITION_LINE = 119;
        public static int REPORT_LINE = 120;
        public static int REST_TIME_LINE = 121;
        public static int SAVE_IMAGE_AS_LINE = 122;
        public static int SAVE_RESULTS_LINE = 123;
        public static int SAVE_LINE = 124;
        public static int SELECT_LANGUAGE_LINE = 125;
        public static int SET_SCALE_TO_DEFAULT_LINE = 126;
        public static int SHOW_POINT_VALUES_LINE = 127;
        public static int SUMMARY_LINE = 128;
        public static int QUATALIX_UNIT_SETUP_LINE = 129;
        public static int TIME_LINE = 130;
        public static int UNDO_ALL_ZOOM_PAN_LINE = 131;
        public static int UNITS_LINE = 132;
        public static int UN_ZOOM_LINE = 133;
        public static int USB_PLUGGED_IN_LINE = 134;
        public static int USB_UNPLUGED_LINE = 135;
        public static int USB_LINE = 136;
        public static int VALUES_BELONGING_TO_THIS_POINT_LINE = 137;
        public static int VELOCITY_LINE = 138;
        public static int VIEW_ALL_LINE = 139;
        public static int W_LINE = 140;
        public static int WEIGHT_LINE = 141;
        public static int WORKSTATION_LINE = 142;
        public static int YES_LINE = 143;
        /// <summary>
        /// This last entry follows YES_LINE = 143 instead of its alphabetical place, so adding the
        /// next entry after it as 145 keeps every earlier value unchanged.
        /// </summary>
        public static int TARGET_VELOCITY_LINE = 144;
        
    }
}
