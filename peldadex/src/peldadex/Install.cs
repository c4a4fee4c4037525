/*
 * Creates the application data folder named by Config.C_DB_FILE_PATH, logging any failure as an
 * error instead of throwing; an existing folder is left as it is.
 */
namespace peldadex
{
    using System;
    using System.IO;
    using Common.Logging;

    public class Install
    {
        private static readonly ILog LOG = LogManager.GetLogger(typeof(Install));

        public Install()
        {
        }

        private void CheckDataDir() 
        {
            try
            {
                // Create data directory
                Directory.CreateDirectory(Config.C_DB_FILE_PATH);
            }
            catch (Exception ex)
            {
                LOG.Error(ex);
            }
        }

    }
}
