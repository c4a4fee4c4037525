/*
 * Reads and writes one saved training set as XML: set-level settings go in attributes of a set
 * element, and each repetition goes in a rep element whose raw data sits in an i_data child.
 * Loading happens in the path constructor, which fills the public string properties, REPS and
 * competitors from the file. SaveToFile works the other way: it copies its arguments into the same
 * properties, builds the folder and file names with the static path helpers, and then calls
 * SaveData. SaveData writes the .tpaf file and, when a circuit-training competition is running, a
 * .cmpt ranking table that the set file points to.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Data;
using Common.Logging;
using System.Windows.Forms;
using System.IO;

namespace peldadex.Classes
{
    class FilePELDADEX
    {
        private static readonly ILog LOG = LogManager.GetLogger(typeof(FilePELDADEX));
        /// <summary>
        /// Set only by the path constructor; ReadData loads from it, and the ranking-table lookup
        /// resolves against its folder.
        /// </summary>
        private FileInfo FILE;
        /// <summary>
        /// Rep table handed in by SaveToFile and read by SaveData, so SaveData must run after
        /// SaveToFile has assigned it.
        /// </summary>
        private DataTable _data = null;

        /// <summary>
        /// Leaves FILE, REPS and competitors null, so an instance made this way is only fit for
        /// SaveToFile, the static helpers or CreateFile.
        /// </summary>
        public FilePELDADEX() {
        }

        /// <summary>
        /// REPS and competitors must exist before ReadData runs because it appends to both; any
        /// read error therefore surfaces from this constructor.
        /// </summary>
        public FilePELDADEX(String Subor)
        {
            FILE = new FileInfo(Subor);                      
            REPS = new List<String[]>();
            competitors = new List<SCompetitor>();
            ReadData();
        }

        /// <summary>
        /// Creates an empty file at the given path, or truncates an existing one, and closes the
        /// handle at once; it does not touch this object's state.
        /// </summary>
        public void CreateFile(String meno)
        {
            FileInfo newsFile = new FileInfo(meno);
            FileStream fs = newsFile.Create(); 
            fs.Close();
        }

        /// <summary>
        /// Reads every set element into the properties, so with several sets the last one's values
        /// remain. It adds one string array per rep to REPS and, outside circuit training, loads
        /// the ranking table named by the competition element into competitors.
        /// </summary>
        private void ReadData()
        {
            XmlDocument doc = new XmlDocument();
            // The load is outside the try, so a missing file or malformed XML propagates to the
            // caller instead of being logged.
            doc.Load(FILE.FullName);

            #region Loading People and Reps and Traning Parameters and saved Values

            try
            {
                // Each indexed attribute below returns null when absent, and reading .Value then
                // throws a NullReferenceException that the XmlException handler does not catch;
                // only the attributes checked against null are optional.
                XmlNodeList sets = doc.SelectNodes("/sets/set");
                foreach (XmlNode node in sets)
                {
                    
                    TRY_DATE = node.Attributes["D_TRY"].Value.ToString();
                    MAN_NAME = node.Attributes["S_MAN_NAME"].Value.ToString();
                    SPORT_NAME = node.Attributes["S_SPORT_NAME"].Value.ToString();
                    EXCERSIZE_NAME = node.Attributes["S_EXCERSIZE_NAME"].Value.ToString();
                    NOTE = node.Attributes["S_NOTE"].Value.ToString();
                    LOAD = node.Attributes["N_LOAD"].Value.ToString();
                    // Files without N_LOAD_UNIT are read as kilograms.
                    XmlAttribute xmlLoadUnit = node.Attributes["N_LOAD_UNIT"];
                    if (xmlLoadUnit != null)
                        LOAD_UNIT = node.Attributes["N_LOAD_UNIT"].Value.ToString();
                    else
                        LOAD_UNIT = "kg";
                    FILTER = node.Attributes["N_FILTER"].Value.ToString();
                    AUDIO_MAX = node.Attributes["N_MAX"].Value.ToString();
                    AUDIO_MIN = node.Attributes["N_MIN"].Value.ToString();
                    // The VBT attributes are written only for VBT sets, so when they are absent
                    // these properties keep whatever value they already had, which is null on a
                    // fresh instance.
                    XmlAttribute vbt_max = node.Attributes["N_VBT_MAX"];
                    XmlAttribute vbt_min = node.Attributes["N_VBT_MIN"];
                    XmlAttribute target_vel = node.Attributes["N_TARGET_VEL"];
                    XmlAttribute isVBT = node.Attributes["N_IS_VBT_TRAINIG"];
                    if (vbt_max != null)
                        VBT_MAX = node.Attributes["N_VBT_MAX"].Value.ToString();
                    if (vbt_min != null)
                        VBT_MIN = node.Attributes["N_VBT_MIN"].Value.ToString();
                    if (target_vel != null)
                        TARGET_VEL = node.Attributes["N_TARGET_VEL"].Value.ToString();
                    if (isVBT != null)
                        IS_VBT_TRAINIG = node.Attributes["N_IS_VBT_TRAINIG"].Value.ToString();


                    // A missing set-level range becomes "0"; this value is also the fallback for
                    // reps that carry no range of their own.
                    XmlAttribute l_newPartPwrAvg = node.Attributes["N_PARTIAL_AVG_RANGE"];
                    if (l_newPartPwrAvg != null)
                        PARTIAL_RANGE = node.Attributes["N_PARTIAL_AVG_RANGE"].Value.ToString();
                    else
                        PARTIAL_RANGE = "0";

                    XmlNodeList reps = node.SelectNodes("/sets/set/rep");
                    foreach (XmlNode child in reps)
                    {
                        // Each rep is an array indexed by RepPosition constants; any position that
                        // this loop does not assign stays null.
                        String[] r = new String[RepPosition.RepPositionCount];
                        
                        r[RepPosition.VALUE_ID] = child.Attributes["N_VALUE_ID"].Value.ToString();

                            // LOAD itself is overwritten, so a rep load carries forward to later
                            // reps that lack one. For example, with a set N_LOAD of 40, a first
                            // rep with N_LOAD_REP 50 and a second rep with none, both reps get 50,
                            // and LOAD ends as 50.
                            XmlAttribute l_xmlLoadRep = child.Attributes["N_LOAD_REP"];
                            if (l_xmlLoadRep != null)
                            {
                                LOAD = child.Attributes["N_LOAD_REP"].Value.ToString();
                            }
                        r[RepPosition.LOAD_REP] = LOAD;

                        r[RepPosition.AVERAGE_POWER] = child.Attributes["N_AVERAGE_POWER"].Value.ToString();
                        r[RepPosition.AVERAGE_VELOCITY] = child.Attributes["N_AVERAGE_VELOCITY"].Value.ToString();
                        r[RepPosition.PERC_AVG_POWER_VEL] = child.Attributes["N_PERCENT_POWER"].Value.ToString();
                        r[RepPosition.PEAK_POWER] = child.Attributes["N_PEAK_POWER"].Value.ToString();
                        r[RepPosition.PEAK_VELOCITY] = child.Attributes["N_PEAK_VELOCITY"].Value.ToString();
                        r[RepPosition.PERCENT_PEAK_VELOCITY] = child.Attributes["N_PERCENT_VELOCITY"].Value.ToString();
                        // InnerText of rep is the text of its i_data child, which is where
                        // SaveData puts the raw rep data.
                        r[RepPosition.DATA] = child.InnerText;

                        XmlAttribute eccVel = child.Attributes["N_ECCEN_VEL"];
                        if (eccVel != null)
                            r[RepPosition.ECCEN_VEL] = child.Attributes["N_ECCEN_VEL"].Value.ToString();
                        else
                        {
                            // Reps saved without an eccentric velocity get "0.0" rather than null.
                            r[RepPosition.ECCEN_VEL] = "0.0";
                        }

                        r[RepPosition.AVG_PARTIAL_POWER] = child.Attributes["N_AVG_PARTIAL_POWER"].Value.ToString();

                        XmlAttribute l_newPartPwrAvgRep = child.Attributes["N_PARTIAL_AVG_RANGE_REP"];
                        if (l_newPartPwrAvgRep != null)
                        {
                            // As with LOAD, a per-rep range replaces PARTIAL_RANGE and carries
                            // forward to following reps that omit it.
                            PARTIAL_RANGE = child.Attributes["N_PARTIAL_AVG_RANGE_REP"].Value.ToString();
                        }
                        r[RepPosition.PARTIAL_AVG_RANGE_REP] = PARTIAL_RANGE;

                        XmlAttribute xmlPeakForce = child.Attributes["N_PEAK_FORCE"];
                        // Defaults to "0.0" first, so the attribute only needs to be present to
                        // override it.
                        r[RepPosition.PEAK_FORCE] = "0.0";
                        if (xmlPeakForce != null)
                        {
                            r[RepPosition.PEAK_FORCE] = child.Attributes["N_PEAK_FORCE"].Value.ToString();
                        }


                        
                        REPS.Add(r);
                    }
                }
                // Ranking tables are read only when the station is not in circuit training;
                // SaveData writes them only when it is.
                if (!Station.isCircTrain)
                {
                    XmlNodeList xmlTable = doc.SelectNodes("/sets/competition");
                    if (xmlTable != null)
                    {
                        if (xmlTable.Count > 0)
                        {
                            XmlNode compNode = xmlTable[0];
                            // Only the first competition element is used, and it must carry
                            // TABLE_FILE or this line throws.
                            String cFile = compNode.Attributes["TABLE_FILE"].Value.ToString();

                            XmlDocument docCompTbl = new XmlDocument();
                            // TABLE_FILE is stored as "..//" plus the file name, so it resolves
                            // from the parent of the data file's folder, which is where SaveData
                            // puts the .cmpt file (group\exercise above group\exercise\name). A
                            // missing table leaves the set without a ranking.
                            if (File.Exists(FILE.Directory?.ToString() + "\\" + cFile))
                                docCompTbl.Load(FILE.Directory?.ToString() + "\\" + cFile);
                            if (docCompTbl != null)
                            {
                                XmlNodeList xmlTbl = docCompTbl.SelectNodes("/competition/person");
                                foreach (XmlNode pNode in xmlTbl)
                                {
                                    SCompetitor pComp;
                                    pComp = new SCompetitor();

                                    // Every competitor loaded from a table gets -1 as its
                                    // Person_ID.
                                    pComp.Person_ID = -1;

                                    pComp.NAME = pNode.Attributes["NAME"].Value.ToString();

                                    // Each value is parsed separately, so a missing or unparsable
                                    // attribute leaves only that field at its constructed value
                                    // and the rest still load.
                                    try { pComp.MAX_AVGPower_Load = Convert.ToInt32(pNode.Attributes["MAX_AVGPower_Load"].Value.ToString()); } catch { }
                                    try { pComp.MAX_AVGPower = Convert.ToDouble(pNode.Attributes["MAX_AVGPower"].Value.ToString()); } catch { }
                                    try { pComp.MAX_AVGVelocity_Load = Convert.ToInt32(pNode.Attributes["MAX_AVGVelocity_Load"].Value.ToString()); } catch { }
                                    try { pComp.MAX_AVGVelocity = Convert.ToDouble(pNode.Attributes["MAX_AVGVelocity"].Value.ToString()); } catch { }

                                    try { pComp.MAXPeakPower_Load = Convert.ToInt32(pNode.Attributes["MAXPeakPower_Load"].Value.ToString()); } catch { }
                                    try { pComp.MAXPeakPower = Convert.ToDouble(pNode.Attributes["MAXPeakPower"].Value.ToString()); } catch { }
                                    try { pComp.MAXPeakVelocity_Load = Convert.ToInt32(pNode.Attributes["MAXPeakVelocity_Load"].Value.ToString()); } catch { }
                                    try { pComp.MAXPeakVelocity = Convert.ToDouble(pNode.Attributes["MAXPeakVelocity"].Value.ToString()); } catch { }
                                    try { pComp.MAXAvgPartialPowCalc_Load = Convert.ToInt32(pNode.Attributes["MAXAvgPartialPowCalc_Load"].Value.ToString()); } catch { }
                                    try { pComp.MAXAvgPartialPowCalc = Convert.ToDouble(pNode.Attributes["MAXAvgPartialPowCalc"].Value.ToString()); } catch { }
                                    try { pComp.MAXPeakForce_Load = Convert.ToInt32(pNode.Attributes["MAXPeakForce_Load"].Value.ToString()); } catch { }
                                    try { pComp.MAXPeakForce = Convert.ToDouble(pNode.Attributes["MAXPeakForce"].Value.ToString()); } catch { }
                                    
                                    
                                    competitors.Add(pComp);
                                    

                                }
                            }
                        }
                    }
                }
                
                
            }
            catch (XmlException ex)
            {
                // Only XML errors raised inside the block are logged and swallowed; REPS and
                // competitors then hold whatever was added before the failure.
                LOG.Warn(ex);
            }

            #endregion
        }

        /// <summary>
        /// Stores the arguments as strings in the properties, builds the folder and file names,
        /// writes the files through SaveData and returns the full .tpaf path. The group, exercise
        /// and name must not be null, because the path helpers call Trim on any non-empty value.
        /// </summary>
        public String SaveToFile(string i_name, string i_excersise, string i_group, int i_load, string i_load_unit, string i_note, int i_filter,
            int i_audio_min, int i_audio_max, int i_vbt_min, int i_vbt_max, decimal i_target_vel, int i_partial_range, DataTable i_dt,
            bool isCircTrain,DateTime circTrainTime, bool isVBTTraining)
        {

            MAN_NAME = i_name;
            EXCERSIZE_NAME = i_excersise;
            SPORT_NAME = i_group;
            LOAD = i_load.ToString();
            LOAD_UNIT = i_load_unit;
            NOTE = i_note;
            FILTER = i_filter.ToString();
            AUDIO_MIN = i_audio_min.ToString();
            AUDIO_MAX = i_audio_max.ToString();
            VBT_MIN = i_vbt_min.ToString();
            VBT_MAX = i_vbt_max.ToString();
            TARGET_VEL = i_target_vel.ToString();
            PARTIAL_RANGE = i_partial_range.ToString();
            // Always written as "YES" or "NO"; SaveData writes the VBT attributes only for "YES".
            IS_VBT_TRAINIG = "NO";
            if(isVBTTraining)
            {
                IS_VBT_TRAINIG = "YES";
            }

            _data = i_dt;

            SaveFileDialog saveFileDialog1 = new SaveFileDialog();

            saveFileDialog1.InitialDirectory = Config.C_DATA_STORE_PATH;

            // The set goes to group\exercise\name and the ranking table one level up, in
            // group\exercise, which is what the "..//" reference in the set file relies on.
            String dirToMake = GetSubDirPath(i_group, i_excersise, i_name);
            String dirToMakeCompetition = GetSubDirPathCmp(i_group, i_excersise);

            DirectoryPELDADEX fd = new DirectoryPELDADEX(Config.C_DATA_STORE_PATH);
            fd.CreateSubDir(dirToMake);

            // Taken once so the set file and the ranking table get the same timestamp in their
            // names; separate calls to Now could differ by a second.
            DateTime l_saveDateTime = System.DateTime.Now;

            String filenameSave = GetFilename(i_name, i_excersise, i_group, i_load, _data, isCircTrain,circTrainTime,l_saveDateTime,isVBTTraining);
            String filenameSaveComp = GetFilenameCmp(i_excersise, i_group, i_load, _data, isCircTrain,circTrainTime, l_saveDateTime,isVBTTraining);


            saveFileDialog1.FileName = filenameSave;
            saveFileDialog1.Filter = "Quatalix power analyzer files (*.tpaf)|*.tpaf";
            // The .cmpt folder is passed with a trailing separator because SaveData joins it to
            // the file name by plain concatenation.
            SaveData(Config.C_DATA_STORE_PATH + "\\" + dirToMake + "\\" + filenameSave + ".tpaf",
                    Config.C_DATA_STORE_PATH + "\\" + dirToMakeCompetition + "\\", filenameSaveComp + ".cmpt");

            // Rebuilds the same path as the SaveData argument, so the returned value names the
            // file just written.
            return Config.C_DATA_STORE_PATH + "\\" + dirToMake + "\\" + filenameSave + ".tpaf";

        }

        /// <summary>
        /// Builds group\exercise\name relative to the data store. An empty group becomes "Temporary
        /// Files"; an empty exercise or name leaves an empty segment, giving a doubled separator. A
        /// null argument throws at Trim, since only "" is tested.
        /// </summary>
        public static String GetSubDirPath(String i_group, String i_excersise, String i_name)
        {
            String temp_group = "";
            String temp_excersize = "";
            String temp_name = "";

            temp_group = (i_group == "" ? "Temporary Files" : i_group.Trim());
            temp_excersize = (i_excersise == "" ? "" : i_excersise.Trim());
            temp_name = (i_name == "" ? "" : i_name.Trim());

            String subDir = temp_group + "\\" + temp_excersize + "\\" + temp_name;
            return subDir;
        }

        /// <summary>
        /// Same rules as GetSubDirPath but stops at group\exercise, the folder shared by every
        /// person's sets for that exercise, where the ranking table lives.
        /// </summary>
        public static String GetSubDirPathCmp(String i_group, String i_excersise)
        {
            String temp_group = "";
            String temp_excersize = "";

            temp_group = (i_group == "" ? "Temporary Files" : i_group.Trim());
            temp_excersize = (i_excersise == "" ? "" : i_excersise.Trim());

            // Trim is applied a second time here, which has no further effect on the already
            // trimmed value.
            String subDir = temp_group + "\\" + temp_excersize.Trim();
            return subDir;
        }

        /// <summary>
        /// Builds the .tpaf base name as "&lt;name&gt; - &lt;exercise&gt;-", then an optional "VBT
        /// ", a space, the load list or "MPT ", and the time as yyyy-MM-dd HHmmss. For example,
        /// empty name and exercise give "Name -Excercise-" at the start. It also passes the
        /// group\exercise\name path to CreateSubDir as a side effect.
        /// </summary>
        public static String GetFilename(string i_name, string i_excersise, string i_group, int i_load, DataTable i_dt, bool isCircTrain,DateTime circTrainTime,DateTime dt,bool isVBTTraining)
        {
            // IsNullOrEmpty is used here, so the file name tolerates null while the folder path
            // below does not.
            String firstPart = (String.IsNullOrEmpty(i_name) ? "Name" : i_name.Trim());
            firstPart += (String.IsNullOrEmpty(i_excersise) ? " -Excercise-" : " - " + i_excersise.Trim() + "-");
            
            String temp_group = "";
            String temp_excersize = "";
            String temp_name = "";

            DirectoryPELDADEX fd = new DirectoryPELDADEX(Config.C_DATA_STORE_PATH);
            temp_group = (i_group == "" ? "Temporary Files" : i_group.Trim());
            temp_excersize = (i_excersise == "" ? "" : i_excersise.Trim());
            temp_name = (i_name == "" ? "" : i_name.Trim());

            String subDir = temp_group + "\\" + temp_excersize + "\\" + temp_name;
            fd.CreateSubDir(subDir);

            string secondPart = GetLoadsString(i_load, i_dt);

            // In circuit training the name uses the circuit start time instead of dt and "MPT "
            // instead of the load list, so every person's set from one circuit shares that suffix.
            if(isCircTrain)
            {
                dt = circTrainTime;
                secondPart = "MPT ";
            }

            if(isVBTTraining)
            {
                firstPart +=  "VBT ";
            }
            // The zero-padded two-digit fields keep names of the same person and exercise sorting
            // in time order.
            firstPart = firstPart + " "  + secondPart + dt.Year.ToString() + "-" + dt.Month.ToString("00") + "-" + dt.Day.ToString("00") + " " + dt.Hour.ToString("00") + dt.Minute.ToString("00") + dt.Second.ToString("00");
            
            
            return firstPart;
        }

        /// <summary>
        /// Builds the .cmpt base name with no person or exercise part: an optional "VBT ", the load
        /// list or "MPT ", and the yyyy-MM-dd HHmmss time. It passes group\exercise to CreateSubDir
        /// first.
        /// </summary>
        public static String GetFilenameCmp(string i_excersise, string i_group, int i_load, DataTable i_dt, bool isCircTrain, DateTime circTrainTime, DateTime dt, bool isVBTTraining)
        {
            String firstPart = "";

            String temp_group = "";
            String temp_excersize = "";


            DirectoryPELDADEX fd = new DirectoryPELDADEX(Config.C_DATA_STORE_PATH);
            temp_group = (i_group == "" ? "Temporary Files" : i_group.Trim());
            temp_excersize = (i_excersise == "" ? "" : i_excersise.Trim());


            String subDir = temp_group + "\\" + temp_excersize;
            fd.CreateSubDir(subDir);

            String secondPart = GetLoadsString(i_load, i_dt);

            if (isCircTrain)
            {
                dt = circTrainTime;
                secondPart = "MPT ";
            }


            if(isVBTTraining)
            {
                firstPart +=  "VBT ";
            }
            // Unlike GetFilename there is no extra space before secondPart, because firstPart is
            // empty or ends with "VBT ".
            firstPart = firstPart + secondPart + dt.Year.ToString() + "-" + dt.Month.ToString("00") + "-" + dt.Day.ToString("00") + " " + dt.Hour.ToString("00") + dt.Minute.ToString("00") + dt.Second.ToString("00");
            
            
            return firstPart;
        }

        /// <summary>
        /// Turns the loads of the rep table into a comma list followed by Station.loadUnitStrFull.
        /// Only consecutive repeats are dropped, so reps at 40, 40, 50, 40 give "40,50,40". i_dt
        /// must not be null.
        /// </summary>
        public static String GetLoadsString(int i_load, DataTable i_dt)
        {
            //GET all tested loads in the file and save it in the name
            List<int> loads = new List<int>();
            String loadsStr = "";

            // With zero or one row the i_load argument is used instead of the row value, so a
            // single-rep table is named by the set load.
            if (i_dt.Rows.Count > 1)
            {
                i_load = Convert.ToInt32(i_dt.Rows[0]["N_LOAD_REP"]);
                loadsStr = i_load.ToString();

                int preLoad = i_load;
                for (int i = 1; i < i_dt.Rows.Count; i++)
                {
                    i_load = Convert.ToInt32(i_dt.Rows[i]["N_LOAD_REP"]);
                    // Compares only with the previous row, not with all loads seen so far, which
                    // keeps the list in the order the loads were used.
                    if (i_load != preLoad)
                    {
                        loadsStr += "," + i_load.ToString();
                    }
                    preLoad = i_load;
                }
            }
            else
                loadsStr = i_load.ToString();
            // The unit comes from the station's current setting, not from the set's LOAD_UNIT.
            loadsStr += Station.loadUnitStrFull;

            return loadsStr;
        }

       
        /// <summary>
        /// Writes the set file from the properties and _data, and, in circuit training with at
        /// least one competitor, writes the ranking table to i_dirCmp + i_fileCmp and references it
        /// from the set file. _data must already hold N_VALUE_ID, N_LOAD_REP and the other columns
        /// read below, or the row indexer throws.
        /// </summary>
        private void SaveData(String i_fileData, String i_dirCmp, String i_fileCmp)
        {
           

            #region SAVING ToFile
            
            //XML DOCUMENT FILE INITIALISATION
            XmlDocument doc = new XmlDocument();
            XmlNode docNode = doc.DocumentElement;
            XmlElement root = doc.CreateElement("sets");

            String fullPathFileCmp = i_dirCmp + i_fileCmp;
            try {
                XmlElement setElement = doc.CreateElement("set");

                XmlAttribute xmldate = doc.CreateAttribute("D_TRY");
                // The attempt time is stored with the current culture's default format, and
                // ReadData hands it back unparsed in TRY_DATE.
                xmldate.Value = System.DateTime.Now.ToString();

                XmlAttribute xmlsport = doc.CreateAttribute("S_SPORT_NAME");
                xmlsport.Value = this.SPORT_NAME;

                XmlAttribute xmlman = doc.CreateAttribute("S_MAN_NAME");
                xmlman.Value = this.MAN_NAME;

                XmlAttribute xmlexcersise = doc.CreateAttribute("S_EXCERSIZE_NAME");
                xmlexcersise.Value = this.EXCERSIZE_NAME;

                XmlAttribute xmlnote = doc.CreateAttribute("S_NOTE");
                xmlnote.Value = this.NOTE;

                XmlAttribute xmlload = doc.CreateAttribute("N_LOAD");
                xmlload.Value = this.LOAD;

                XmlAttribute xmlloadUnit = doc.CreateAttribute("N_LOAD_UNIT");
                xmlloadUnit.Value = this.LOAD_UNIT;

                XmlAttribute xmlfilter = doc.CreateAttribute("N_FILTER");
                xmlfilter.Value = this.FILTER;

                XmlAttribute xmlmax = doc.CreateAttribute("N_MAX");
                xmlmax.Value = this.AUDIO_MAX;

                XmlAttribute xmlmin = doc.CreateAttribute("N_MIN");
                xmlmin.Value = this.AUDIO_MIN;

                XmlAttribute xmlpa_range = doc.CreateAttribute("N_PARTIAL_AVG_RANGE");
                xmlpa_range.Value = this.PARTIAL_RANGE;

                setElement.SetAttributeNode(xmldate);
                setElement.SetAttributeNode(xmlsport);
                setElement.SetAttributeNode(xmlman);
                setElement.SetAttributeNode(xmlexcersise);
                setElement.SetAttributeNode(xmlnote);
                setElement.SetAttributeNode(xmlload);
                setElement.SetAttributeNode(xmlloadUnit);
                setElement.SetAttributeNode(xmlfilter);
                setElement.SetAttributeNode(xmlmax);
                setElement.SetAttributeNode(xmlmin);
                // The VBT attributes, N_IS_VBT_TRAINIG included, are written only for VBT sets, so
                // ReadData sees that flag only when it was "YES".
                if (this.IS_VBT_TRAINIG == "YES")
                {
                    XmlAttribute xmlVBTmax = doc.CreateAttribute("N_VBT_MAX");
                    xmlVBTmax.Value = this.VBT_MAX;

                    XmlAttribute xmlVBTmin = doc.CreateAttribute("N_VBT_MIN");
                    xmlVBTmin.Value = this.VBT_MIN;

                    XmlAttribute xmlVBTtargetVel = doc.CreateAttribute("N_TARGET_VEL");
                    xmlVBTtargetVel.Value = this.TARGET_VEL;

                    XmlAttribute xmlVBT = doc.CreateAttribute("N_IS_VBT_TRAINIG");
                    xmlVBT.Value = this.IS_VBT_TRAINIG;
                    setElement.SetAttributeNode(xmlVBTmax);
                    setElement.SetAttributeNode(xmlVBTmin);
                    setElement.SetAttributeNode(xmlVBTtargetVel);
                    setElement.SetAttributeNode(xmlVBT);
                }
                // The range is appended after the optional VBT attributes, so attribute order in
                // the file varies with the training type.
                setElement.SetAttributeNode(xmlpa_range);
               

                //dataGridSaved value part
                for (int i = 0; i < _data.Rows.Count; i++)
                {
                    XmlElement child = doc.CreateElement("rep");

                    XmlAttribute xmlValueId = doc.CreateAttribute("N_VALUE_ID");
                    xmlValueId.Value = _data.Rows[i]["N_VALUE_ID"].ToString();

                    XmlAttribute xmlLoadRep = doc.CreateAttribute("N_LOAD_REP");
                    xmlLoadRep.Value = _data.Rows[i]["N_LOAD_REP"].ToString();
                    XmlAttribute xmlAvgPower = doc.CreateAttribute("N_AVERAGE_POWER");
                    xmlAvgPower.Value = _data.Rows[i]["N_AVERAGE_POWER"].ToString();
                    XmlAttribute xmlAvgVelocity = doc.CreateAttribute("N_AVERAGE_VELOCITY");
                    xmlAvgVelocity.Value = _data.Rows[i]["N_AVERAGE_VELOCITY"].ToString();
                    XmlAttribute xmlPercentPower = doc.CreateAttribute("N_PERCENT_POWER");
                    // The attribute name differs from the column name; ReadData reads
                    // N_PERCENT_POWER back into PERC_AVG_POWER_VEL.
                    xmlPercentPower.Value = _data.Rows[i]["N_PERC_AVG_POWER_VEL"].ToString();
                    XmlAttribute xmlPeakPower = doc.CreateAttribute("N_PEAK_POWER");
                    xmlPeakPower.Value = _data.Rows[i]["N_PEAK_POWER"].ToString();
                    XmlAttribute xmlPeakVelocity = doc.CreateAttribute("N_PEAK_VELOCITY");
                    xmlPeakVelocity.Value = _data.Rows[i]["N_PEAK_VELOCITY"].ToString();
                    XmlAttribute xmlPercentVelocity = doc.CreateAttribute("N_PERCENT_VELOCITY");
                    xmlPercentVelocity.Value = _data.Rows[i]["N_PERCENT_PEAK_VELOCITY"].ToString();
                    
                    XmlAttribute xmlEccVeloc = doc.CreateAttribute("N_ECCEN_VEL");
                    xmlEccVeloc.Value = _data.Rows[i]["N_ECCEN_VEL"].ToString();
                    XmlAttribute xmlPartPowAvg = doc.CreateAttribute("N_AVG_PARTIAL_POWER");
                    xmlPartPowAvg.Value = _data.Rows[i]["N_AVG_PARTIAL_POWER"].ToString();
                    // The partial percent is written to the file, but ReadData does not read it
                    // back into REPS.
                    XmlAttribute xmlPartPowAvg_perc = doc.CreateAttribute("N_AVG_PARTIAL_PERCENT");
                    xmlPartPowAvg_perc.Value = _data.Rows[i]["N_AVG_PARTIAL_PERCENT"].ToString();

                    XmlAttribute xmlPartPowAvg_range = doc.CreateAttribute("N_PARTIAL_AVG_RANGE_REP");
                    xmlPartPowAvg_range.Value = _data.Rows[i]["N_PARTIAL_AVG_RANGE_REP"].ToString();

                    XmlAttribute xmlPeakForce = doc.CreateAttribute("N_PEAK_FORCE");
                    xmlPeakForce.Value = _data.Rows[i]["N_PEAK_FORCE"].ToString();


                    child.SetAttributeNode(xmlValueId);
                    child.SetAttributeNode(xmlLoadRep);
                    child.SetAttributeNode(xmlAvgPower);
                    child.SetAttributeNode(xmlAvgVelocity);
                    child.SetAttributeNode(xmlPercentPower);
                    child.SetAttributeNode(xmlPeakPower);
                    child.SetAttributeNode(xmlPeakVelocity);
                    child.SetAttributeNode(xmlPercentVelocity);
                    child.SetAttributeNode(xmlEccVeloc);
                    child.SetAttributeNode(xmlPartPowAvg);
                    child.SetAttributeNode(xmlPartPowAvg_perc);
                    child.SetAttributeNode(xmlPartPowAvg_range);
                    child.SetAttributeNode(xmlPeakForce);


                    // The raw rep data goes in a child element rather than an attribute, and
                    // ReadData recovers it through the rep's InnerText.
                    XmlElement data = doc.CreateElement("i_data");
                    data.InnerText = _data.Rows[i]["N_DATA_REP"].ToString();

                    child.AppendChild(data);

                    setElement.AppendChild(child);
                }
                root.AppendChild(setElement);

                //Write competition table if is any
                if (CompetitionForm.competitors.Count > 0 && Station.isCircTrain)
                {

                    // This empty element only points at the ranking file; the ranking itself is
                    // written to a separate document after the set file is saved.
                    XmlElement xmlCtable = doc.CreateElement("competition");

                    XmlAttribute xmlCompRefPath = doc.CreateAttribute("TABLE_FILE");
                    // "..//" plus the file name points one folder up from group\exercise\name, to
                    // the group\exercise folder passed in i_dirCmp.
                    xmlCompRefPath.Value = @"..//" + i_fileCmp;

                    xmlCtable.SetAttributeNode(xmlCompRefPath);

                    root.AppendChild(xmlCtable);


                }

            } catch (Exception ex)
            {
                // A set that cannot be written whole is not saved, and the caller reports it.
                LOG.Warn(ex);
                // Rethrowing before Save means no .tpaf or .cmpt file is written when building the
                // document fails.
                throw;
            }
            doc.AppendChild(root);
            // Overwrites any existing file at this path; I/O errors here are not caught and reach
            // the caller.
            doc.Save(i_fileData);


            //WRITE competition table
            if (CompetitionForm.competitors.Count > 0 && Station.isCircTrain)
            {

                // Repeats the same condition as the reference above, so a set file never points to
                // a table that this call skipped.
                XmlDocument docCompTable = new XmlDocument();
                XmlNode docNodeCmp = docCompTable.DocumentElement;
                XmlElement rootCmp = docCompTable.CreateElement("competition");

                for (int i=0;i< CompetitionForm.competitors.Count;i++)
                {

                    XmlElement xmlPerson = docCompTable.CreateElement("person");

                    XmlAttribute xmlPName = docCompTable.CreateAttribute("NAME");
                    XmlAttribute xmlMAX_AVGPower_Load = docCompTable.CreateAttribute("MAX_AVGPower_Load");
                    XmlAttribute xmlMAX_AVGPower = docCompTable.CreateAttribute("MAX_AVGPower");
                    XmlAttribute xmlMAX_AVGVelocity_Load = docCompTable.CreateAttribute("MAX_AVGVelocity_Load");
                    XmlAttribute xmlMAX_AVGVelocity = docCompTable.CreateAttribute("MAX_AVGVelocity");
                    XmlAttribute xmlMAXPeakPower_Load = docCompTable.CreateAttribute("MAXPeakPower_Load");
                    XmlAttribute xmlMAXPeakPower = docCompTable.CreateAttribute("MAXPeakPower");
                    XmlAttribute xmlMAXPeakVelocity_Load = docCompTable.CreateAttribute("MAXPeakVelocity_Load");
                    XmlAttribute xmlMAXPeakVelocity = docCompTable.CreateAttribute("MAXPeakVelocity");
                    XmlAttribute xmlMAXAvgPartialPowCalc_Load = docCompTable.CreateAttribute("MAXAvgPartialPowCalc_Load");
                    XmlAttribute xmlMAXAvgPartialPowCalc = docCompTable.CreateAttribute("MAXAvgPartialPowCalc");
                    XmlAttribute xmlMAXPeakForce_Load = docCompTable.CreateAttribute("MAXPeakForce_Load");
                    XmlAttribute xmlMAXPeakForce= docCompTable.CreateAttribute("MAXPeakForce");
                   



                    xmlPName.Value = CompetitionForm.competitors[i].NAME;
                    xmlMAX_AVGPower_Load.Value = CompetitionForm.competitors[i].MAX_AVGPower_Load.ToString();
                    xmlMAX_AVGPower.Value = CompetitionForm.competitors[i].MAX_AVGPower.ToString();
                    xmlMAX_AVGVelocity_Load.Value = CompetitionForm.competitors[i].MAX_AVGVelocity_Load.ToString();
                    xmlMAX_AVGVelocity.Value = CompetitionForm.competitors[i].MAX_AVGVelocity.ToString();
                    xmlMAXPeakPower_Load.Value = CompetitionForm.competitors[i].MAXPeakPower_Load.ToString();
                    xmlMAXPeakPower.Value = CompetitionForm.competitors[i].MAXPeakPower.ToString();
                    xmlMAXPeakVelocity_Load.Value = CompetitionForm.competitors[i].MAXPeakVelocity_Load.ToString();
                    xmlMAXPeakVelocity.Value = CompetitionForm.competitors[i].MAXPeakVelocity.ToString();
                    xmlMAXAvgPartialPowCalc_Load.Value = CompetitionForm.competitors[i].MAXAvgPartialPowCalc_Load.ToString();
                    xmlMAXAvgPartialPowCalc.Value = CompetitionForm.competitors[i].MAXAvgPartialPowCalc.ToString();
                    xmlMAXPeakForce_Load.Value = CompetitionForm.competitors[i].MAXPeakForce_Load.ToString();
                    xmlMAXPeakForce.Value = CompetitionForm.competitors[i].MAXPeakForce.ToString();


                    xmlPerson.SetAttributeNode(xmlPName);
                    xmlPerson.SetAttributeNode(xmlMAX_AVGPower_Load);
                    xmlPerson.SetAttributeNode(xmlMAX_AVGPower);
                    xmlPerson.SetAttributeNode(xmlMAX_AVGVelocity_Load);
                    xmlPerson.SetAttributeNode(xmlMAX_AVGVelocity);
                    xmlPerson.SetAttributeNode(xmlMAXPeakPower_Load);
                    xmlPerson.SetAttributeNode(xmlMAXPeakPower);
                    xmlPerson.SetAttributeNode(xmlMAXPeakVelocity_Load);
                    xmlPerson.SetAttributeNode(xmlMAXPeakVelocity);
                    xmlPerson.SetAttributeNode(xmlMAXAvgPartialPowCalc_Load);
                    xmlPerson.SetAttributeNode(xmlMAXAvgPartialPowCalc);
                    xmlPerson.SetAttributeNode(xmlMAXPeakForce_Load);
                    xmlPerson.SetAttributeNode(xmlMAXPeakForce);
                    rootCmp.AppendChild(xmlPerson);
                }


                docCompTable.AppendChild(rootCmp);
                // The ranking is a snapshot of CompetitionForm.competitors at save time, and later
                // sets in the same circuit write their own timestamped table.
                docCompTable.Save(fullPathFileCmp);
            }
           

            #endregion
            
           
        }

        /// <summary>
        /// Holds the D_TRY text as saved, not parsed into a date.
        /// </summary>
        public String TRY_DATE { get; set; }
        public String MAN_NAME { get; set; }
        public String SPORT_NAME { get; set; }
        public String EXCERSIZE_NAME { get; set; }
        /// <summary>
        /// After ReadData this is the last rep load read, which may differ from the set's N_LOAD.
        /// </summary>
        public String LOAD { get; set; }
        public String LOAD_UNIT { get; set; }
        public String NOTE { get; set; }
        public String FILTER { get; set; }
        public String AUDIO_MAX { get; set; }
        public String AUDIO_MIN { get; set; }
        public String VBT_MAX { get; set; }
        public String VBT_MIN { get; set; }
        public String TARGET_VEL { get; set; }
        public String IS_VBT_TRAINIG { get; set; }
        public String PARTIAL_RANGE { get; set; }
        /// <summary>
        /// Filled only by the path constructor; each entry follows the RepPosition layout.
        /// </summary>
        public List<String[]> REPS { get; set; }

        /// <summary>
        /// Filled from the referenced ranking table, and only when the station was not in circuit
        /// training at load time.
        /// </summary>
        public List<SCompetitor> competitors { get; set; }

        public String Created { get; set; }

        public String FileName { get; set; }
    }
}
