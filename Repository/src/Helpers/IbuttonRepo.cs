/*
 * Manages Ibutton records through NHibernate, with a fresh session from Db.Session() per call. The
 * generic Add and Update report failure as -1 or false instead of throwing, while Delete and
 * SaveOrUpdate propagate exceptions. Each write commits its own transaction. Reads look up by
 * N_ID, S_ALIAS or S_ID, list all ordered by S_ALIAS, and return the largest N_ID, which is 0 for
 * an empty table.
 */
using System.Linq;
using System.Collections.Generic;
using NHibernate.Linq;
using NHibernate.Criterion;
using Repository.Domain;


namespace Repository.Helpers
{
    public class IbuttonRepo
    {
        #region Generic

        /// <summary>
        /// -1 stands for any failure, including an identifier that is not an int.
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
        /// Returns false on any exception; an uncommitted transaction rolls back when disposed.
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
        /// Whether this inserts or updates depends on whether NHibernate sees the identifier as
        /// unsaved. Exceptions propagate.
        /// </summary>
        public static void SaveOrUpdate<T>(ref T item)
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

        public static Ibutton GetByPK(int id)
        {
            using (var session = Db.Session())
            {
                var result = session.QueryOver<Ibutton>().Where(x => x.N_ID == id).SingleOrDefault();
                return result;
            }
        }

        public static IList<Ibutton> GetAll()
        {
            Ibutton ibuttonAlias = null;

            using (var session = Db.Session())
            {
                // The alias lets OrderBy name S_ALIAS through a lambda, so the sort key is checked
                // at compile time.
                var result = session.QueryOver<Ibutton>(() => ibuttonAlias).OrderBy(() => ibuttonAlias .S_ALIAS).Asc.List();
                return result;
            }
        }

        public static int GetMaxNumber()
        {
            using (var session = Db.Session())
            {
                // Max over N_ID is null when there are no rows, giving 0; with ids 1, 2 and 5 it
                // returns 5.
                var result = session.CreateCriteria<Ibutton>()             
                    .SetProjection(Projections.Max("N_ID"))
                    .UniqueResult();
                return (result == null) ? 0 : (int)result;
            }
        }

        public static Ibutton GetByAlias(string i_alias)
        {
            using (var session = Db.Session())
            {
                // Null for no match; throws if two buttons share the alias.
                var result = session.QueryOver<Ibutton>().Where(x => x.S_ALIAS == i_alias).SingleOrDefault();
                return result;
            }
        }

        public static Ibutton GetBySId(string id)
        {
            using (var session = Db.Session())
            {
                // Matches the string S_ID column, not the numeric N_ID used by GetByPK.
                var result = session.QueryOver<Ibutton>().Where(x => x.S_ID == id).SingleOrDefault();
                return result;
            }
        }
    }
}
