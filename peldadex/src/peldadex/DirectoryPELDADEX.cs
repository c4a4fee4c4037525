/*
 * Builds a folder tree under the root directory given to the constructor. Each sport name read
 * from the SQLite database becomes a subfolder of the root, and each exercise name becomes a
 * subfolder inside every folder then present under the root. CreateWholeDirStructure drives the
 * sequence: the root first, then the sport folders, then the exercise folders, so the sports must
 * exist before exercises can be nested in them. Most creation errors are logged as warnings rather
 * than passed on.
 */
namespace peldadex
{
    using System;
    using System.Collections.Generic;
    using System.Data.SQLite;
    using System.IO;
    using Classes;
    using Common.Logging;

    /// <summary>
    /// Trieda sa stara o operacie nad adresarmi
    /// </summary>
    internal class DirectoryPELDADEX
    {
        private static readonly ILog LOG = LogManager.GetLogger(typeof(DirectoryPELDADEX));
        private DirectoryInfo DIR;

        public DirectoryPELDADEX(string i_path)
        {
            DIR = new DirectoryInfo(i_path);
        }

        /// <summary>
        /// Create Sub directory
        /// </summary>
        /// <param name="i_meno"></param>
        public void CreateSubDir(string i_meno)
        {
            // An IOException is logged and the caller goes on. A folder that already exists is
            // accepted without error.
            DirectoryInfo t = new DirectoryInfo(DIR.FullName);
            try
            {
                t.CreateSubdirectory(i_meno);
            }
            catch (IOException e)
            {
                String s = e.Message.ToString();
                LOG.Warn(e);
            }
        }

        /// <summary>
        /// Create directory
        /// </summary>
        /// <param name="i_meno"></param>
        public void CreateDir(string i_meno)
        {
            DirectoryInfo t = new DirectoryInfo(DIR.FullName ?? "");
            try
            {
                // DirectoryInfo.Create does nothing when the directory already exists.
                t.Create();
            }
            catch (IOException e)
            {
                String s = e.Message.ToString();
                LOG.Warn(e);
            }
        }

        public void CreateGroup(string i_meno)
        {
            CreateSubDir(i_meno);
        }

        public void CreateAllGroups(string[] mena)
        {
            foreach (var t in mena)
                CreateSubDir(t);
        }

        public void CreateExcerise(string i_meno)
        {

            CreateSubDir(i_meno);
        }

        /// <summary>
        /// Nests every non-empty name under each folder directly below the root, including folders
        /// that did not come from the sports table. Sports A and B with exercises X and Y give A\X,
        /// A\Y, B\X and B\Y. Exceptions are not caught here.
        /// </summary>
        public void CreateAllExcerises(String[] i_mena)
        {
            string[] dirs = SubDirList();
            DirectoryInfo[] fdirs = DIR.GetDirectories();

            foreach (DirectoryInfo t in fdirs)
                foreach (string namedir in i_mena)
                    if (!String.IsNullOrEmpty(namedir))
                        t.CreateSubdirectory(namedir);
        }

        /// <summary>
        /// Returns full paths of the immediate subfolders only, not nested ones.
        /// </summary>
        public string[] SubDirList()
        {
            List<string> subDirList = new List<string>();
            DirectoryInfo[] t = DIR.GetDirectories();
            foreach (DirectoryInfo s in t)
                subDirList.Add(s.FullName);
            return subDirList.ToArray();
        }

        public void CreateWholeDirStructure(string root)
        {
            CreateDir(root);

            List<string> sports = new List<string>();
            List<string> excerises = new List<string>();
            List<string> pages = new List<string>();

            // vytvorime adresare a podadresare
            SQLiteConnection DB = new SQLiteConnection(DBConnect.Instance.ConnectionString);
            try
            {
                // Rows with an id of 0 or less are left out, and the sport names are used
                // unchanged as folder names.
                SQLiteCommand cmd = new SQLiteCommand("SELECT * FROM sports WHERE N_SPORT_ID > 0", DB);
                DB.Open();
                SQLiteDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                    sports.Add(dr["S_SPORT_NAME"].ToString());
                // The reader must be closed before the same command runs its second query on this
                // connection.
                dr.Close();
                CreateAllGroups(sports.ToArray());

                cmd.CommandText = "SELECT * FROM EXCERSISE WHERE N_EXCERSISE_ID > 0";
                dr = cmd.ExecuteReader();
                while (dr.Read())
                    excerises.Add(dr["S_NAME"].ToString());
                dr.Close();
                CreateAllExcerises(excerises.ToArray());

            }
            catch (Exception ex)
            {
                // The connection is closed on error as well, since the exception is logged and
                // not passed on.
                DB.Close();
                // A failure partway leaves the folders created so far in place, and the remaining
                // sports or exercises are skipped.
                string message = ex.Message.ToString();
                LOG.Warn(ex);
            }

            // Runs after both the normal path and the error path.
            DB.Close();

        }

    }
}
