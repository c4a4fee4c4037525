namespace peldadex
{
    /// <summary>
    /// Hands out the connection string of the program's SQLite file for direct SQL.
    /// </summary>
    public class DBConnect
    {
        public static readonly DBConnect Instance = new DBConnect();

        public string ConnectionString
        {
            get { return Repository.Helpers.Db.ConnectionString; }
        }
    }
}
