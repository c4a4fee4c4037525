/*
 * Reads and writes Configuration rows through NHibernate, each call in its own session from
 * Db.Session() that is disposed before return. Every write runs in one transaction per call and
 * commits it. Add, Update and SaveOrUpdate turn any exception into -1 or false, while Delete and
 * Save let it propagate. Lookups go by N_ID, by exact S_KEY, or by S_KEY containing a fragment.
 */
using System.Collections.Generic;
using Repository.Domain;
using FluentNHibernate.Conventions;

namespace Repository.Helpers
{
    public class ConfigurationRepo
    {
        #region Generic

        /// <summary>
        /// Yields the int identifier from Save, or -1 if the session, the insert, the commit or the
        /// int cast throws.
        /// </summary>
        public static int Add<T>(ref T item)
        {
            try
            {
                using (var session = Db.Session())
                {
                    using (var transaction = session.BeginTransaction())
                    {
                        int Id = (int)session.Save(item);
                        transaction.Commit();
                        return Id;
                    }
                }
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// True only after Commit succeeds. Any exception yields false, and the uncommitted
        /// transaction rolls back on dispose.
        /// </summary>
        public static bool Update<T>(ref T item)
        {
            try
            {
                using (var session = Db.Session())
                {
                    using (var transaction = session.BeginTransaction())
                    {
                        session.Update(item);
                        transaction.Commit();  
                        return true;
                    }
                }
            }
            catch
            {
                return false;
            }
        }

        public static void Delete<T>(ref T item)
        {
            using (var session = Db.Session())
            {
                using (var transaction = session.BeginTransaction())
                {
                    session.Delete(item); 
                    transaction.Commit();  
                }
            }
        }

        /// <summary>
        /// NHibernate inserts or updates depending on whether it treats the identifier as unsaved
        /// under the mapping. Any failure returns false.
        /// </summary>
        public static bool SaveOrUpdate<T>(ref T item)
        {
            try
            {
                using (var session = Db.Session())
                {
                    using (var transaction = session.BeginTransaction())
                    {
                        session.SaveOrUpdate(item);
                        transaction.Commit();
                        return true;
                    }
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Does the same SaveOrUpdate as above, but takes the item by value, returns nothing and
        /// lets exceptions propagate.
        /// </summary>
        public static void Save<T>(T item)
        {
            using (var session = Db.Session())
            {
                using (var transaction = session.BeginTransaction())
                {
                    session.SaveOrUpdate(item); 
                    transaction.Commit();
                }
            }
        }

        #endregion

        public static Configuration GetByPK(int id)
        {
            using (var session = Db.Session())
            {
                var result = session.QueryOver<Configuration>().Where(x => x.N_ID == id).SingleOrDefault();
                return result;
            }
        }

        public static IList<Configuration> GetAll()
        {
            using (var session = Db.Session())
            {
                // No ordering is applied, so rows come back in whatever order the database gives.
                var result = session.QueryOver<Configuration>().List();
                return result;
            }
        }

        /// <summary>
        /// The key is matched against S_KEY; a duplicate key makes SingleOrDefault throw.
        /// </summary>
        public static Configuration GetByKey(string key)
        {
            using (var session = Db.Session())
            {
                var result = session.QueryOver<Configuration>().Where(x => x.S_KEY == key).SingleOrDefault<Configuration>();
                return result;
            }
        }

        public static IList<Configuration> GetByKeyLike(string key)
        {
            using (var session = Db.Session())
            {
                // The key is wrapped in % on both sides, so "port" becomes "%port%" and matches
                // "com_port_1". Any % or _ inside the key also acts as a wildcard. The property is
                // named by the string "S_KEY", so renaming it fails only at run time.
                var result = session.QueryOver<Configuration>().Where(new NHibernate.Criterion.LikeExpression("S_KEY", "%" + key + "%"))
                    .List<Configuration>();
                return result;
            }
        }
    }
}
