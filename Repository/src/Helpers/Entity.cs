/*
 * Supplies generic insert, update, delete and save-or-update helpers for any mapped entity. Each
 * helper runs in its own session and transaction and passes exceptions to the caller.
 * IsDirtyEntity compares an entity's in-memory property values with the state NHibernate holds for
 * it. When a fresh session does not track the entity, it first loads that state by id, then
 * reports whether any property differs.
 */
using NHibernate;
using NHibernate.Cfg;
using NHibernate.Linq;
using NHibernate.SqlCommand;
using NHibernate.Tool.hbm2ddl;
using Repository.Domain;
using NHibernate.Type;
using NHibernate.Persister.Entity;

namespace Repository.Helpers
{
public static class Entity
{
  #region Generic

        /// <summary>
        /// The int cast assumes an int identifier. Any other type throws InvalidCastException after
        /// Save, so Commit never runs and disposal rolls the insert back.
        /// </summary>
        public static int Add<T>(ref T item)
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

        public static void Update<T>(ref T item)
        {
            using (var session = Db.Session())
            {
                using (var transaction = session.BeginTransaction())
                {
                    session.Update(item);
                    transaction.Commit();
                }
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

        public static void SaveOrUpdate<T>(ref  T item)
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

        //The code below will attempt to see if an object has changed. It returns a boolean value.Dirty values are identified 
        //by finding changes in all properties of a persistent entity from the database.

        public static bool IsDirtyEntity(object entity)
        {
            using (var session = Db.Session())
            {
                // GuessClass resolves the real entity class even for a proxy, so the persister
                // lookup uses the mapped class name.
                string className = NHibernate.Proxy.NHibernateProxyHelper.GuessClass(entity).FullName;

                NHibernate.Engine.ISessionImplementor sessionImplementor = session.GetSessionImplementation();
                NHibernate.Engine.IPersistenceContext persistenceContext = sessionImplementor.PersistenceContext;

                NHibernate.Persister.Entity.IEntityPersister persister = sessionImplementor.Factory.GetEntityPersister(className);
                NHibernate.Engine.EntityEntry entry = sessionImplementor.PersistenceContext.GetEntry(entity);
                // A proxy is not itself an entry in the persistence context. Unwrapping it gives
                // the implementation object, which may have one.
                if (entry == null && entity is NHibernate.Proxy.INHibernateProxy)
                {
                    NHibernate.Proxy.INHibernateProxy proxy = entity as NHibernate.Proxy.INHibernateProxy;
                    object entityImpl = sessionImplementor.PersistenceContext.Unproxy(proxy);
                    entry = sessionImplementor.PersistenceContext.GetEntry(entityImpl);
                }
                // An entity loaded elsewhere is not tracked by this new session, so its persisted
                // state is loaded here under its id and compared against.
                if (entry == null)
                    entry = sessionImplementor.PersistenceContext.GetEntry(session.Get(className, persister.GetIdentifier(entity)));
                // LoadedState holds the property values as last read from the database, in the
                // persister's property order.
                object[] loadedState = entry.LoadedState;


                // Current values are read in the same property order, so the two arrays compare
                // index by index.
                object[] currentState = persister.GetPropertyValues(entity);

                // FindDirty returns the indexes of properties whose current and loaded values
                // differ, or null when none do. For example, changing only the second property
                // yields [1], and the method returns true.
                int[] dirtyProperties = persister.FindDirty(currentState, loadedState, entity, sessionImplementor);
                return dirtyProperties != null;
            }
        }
    }
}
