/*
 * Adds, updates, deletes and looks up Group entities, each call in its own session from
 * Db.Session() that closes before the method returns. The using alias pins the name Group to the
 * domain type. No method catches exceptions, so failures from the session or the commit reach the
 * caller.
 */
namespace Repository.Helpers
{
    #region Using Directives

    using System.Collections.Generic;
    using System.Linq;

    using FluentNHibernate.Conventions;

    using NHibernate.Linq;

    using Repository.Domain;
    using Group = Repository.Domain.Group;

    #endregion

    public static class GroupRepo
    {
        #region Methods

        /// <summary>
        /// Save assigns the identifier, but it is not returned from this method.
        /// </summary>
        public static void Add(Group newGroup)
        {
            using (var session = Db.Session())
            {
                using (var transaction = session.BeginTransaction())
                {
                    session.Save(newGroup);
                    transaction.Commit();
                }
            }
        }

        public static void Update(Group newGroup)
        {
            using (var session = Db.Session())
            {
                using (var transaction = session.BeginTransaction())
                {
                    session.Update(newGroup);
                    transaction.Commit(); //Changes are not flushed until a transaction has been committed
                }
            }
        }

        public static void Delete(Group newGroup)
        {
            using (var session = Db.Session())
            {
                using (var transaction = session.BeginTransaction())
                {
                    session.Delete(newGroup); //Changes are not flushed until a transaction has been committed
                    transaction.Commit();  //Persist changes made within a session . 
                }
            }
        }

        public static Group GetByPK(int i_id)
        {
            using (var session = Db.Session())
            {
                // Null when no group has this id; throws if more than one row matches.
                var result = session.QueryOver<Group>().Where(x => x.N_ID == i_id).SingleOrDefault();
                return result;
            }
        }

        public static IList<Group> GetAll() 
        {
            using (var session = Db.Session())
            {
                // Unordered, so row order is left to the database.
                var result = session.QueryOver<Group>().List();
                return result;
            }
        }

        public static IList<Group> GetByName(string i_name)
        {
            using (var session = Db.Session())
            {
                // The value is compared for equality with S_DESC. Every match is returned, so
                // duplicates are allowed, and the list is empty when none match.
                var result = session.QueryOver<Group>().Where(x => x.S_DESC== i_name).List();
                return result;
            }
        }

        #endregion
    }
}
