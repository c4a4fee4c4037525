using Repository.Helpers;

namespace Repository
{
    /// <summary>
    /// Database update run at start-up: "update-all" brings the schema up to date, any other mode
    /// leaves the database as it is.
    /// </summary>
    public class Update
    {
        public Update(string mode)
        {
            if (mode == "update-all")
                Db.UpdateSchema();
        }
    }
}
