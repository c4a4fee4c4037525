using System;
using System.IO;
using FluentNHibernate.Cfg;
using FluentNHibernate.Cfg.Db;
using NHibernate;
using NHibernate.Tool.hbm2ddl;

namespace Repository.Helpers
{
    /// <summary>
    /// Opens NHibernate sessions over the program's SQLite file (ApplicationData/QuatalixSportsMachines/quatalix.db,
    /// the folder and file name the program's Config and Settings name). Set FilePath before the first
    /// Session() to use another file.
    /// </summary>
    public static class Db
    {
        public static string FilePath = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "QuatalixSportsMachines"), "quatalix.db");

        private static readonly Lazy<ISessionFactory> factory = new Lazy<ISessionFactory>(BuildFactory);

        public static string ConnectionString
        {
            get { return "Data Source=" + FilePath + ";Version=3;Foreign Keys=True;"; }
        }

        public static ISession Session()
        {
            return factory.Value.OpenSession();
        }

        /// <summary>
        /// Brings the tables of the mapped entities up to date (creates what is missing): building
        /// the session factory does that, once a run.
        /// </summary>
        public static void UpdateSchema()
        {
            var built = factory.Value;
        }

        private static ISessionFactory BuildFactory()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(FilePath)));
            return Fluently.Configure()
                .Database(SQLiteConfiguration.Standard.ConnectionString(ConnectionString))
                .Mappings(m => m.FluentMappings.AddFromAssemblyOf<SportMap>())
                .ExposeConfiguration(c => new SchemaUpdate(c).Execute(false, true))
                .BuildSessionFactory();
        }
    }
}
