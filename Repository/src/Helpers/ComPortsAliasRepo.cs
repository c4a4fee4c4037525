/*
 * Stores and fetches ComPortsAlias rows through NHibernate. Each call opens its own session from
 * Db.Session() and disposes it before returning, so no state is shared between calls. The generic
 * writes accept any mapped type and commit one transaction each. Lookups go by N_ID or
 * COM_PORT_KEY_STRING, or list every row in N_ID order.
 */
using System.Collections.Generic;
using Repository.Domain;

namespace Repository.Helpers
{
	public class ComPortsAliasRepo
	{
		#region Generic

        /// <summary>
        /// Returns the identifier from Save, cast to int. Any exception becomes -1, whether it
        /// comes from opening the session, the insert, the commit or a non-int identifier.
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
		/// Returns true only after Commit succeeds. Any exception gives false, and the uncommitted
		/// transaction rolls back when it is disposed.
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

        /// <summary>
        /// Unlike Add and Update, this lets every exception reach the caller.
        /// </summary>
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

		public static ComPortsAlias GetByPK(int id)
		{
			using (var session = Db.Session())
			{
				// SingleOrDefault gives null when no row has this id.
				var result = session.QueryOver<ComPortsAlias>().Where(x => x.N_ID == id).SingleOrDefault();
				return result;
			}
		}

		public static IList<ComPortsAlias> GetAll()
		{
			ComPortsAlias comPortsAliasAlias = null;

			using (var session = Db.Session())
			{
				var result = session.QueryOver<ComPortsAlias>(() => comPortsAliasAlias).OrderBy(() => comPortsAliasAlias.N_ID).Asc.List();
				return result;
			}
		}

		public static ComPortsAlias GetByComPortKeyString(string comPortKeyStringIn)
		{
			using (var session = Db.Session())
			{
				// SingleOrDefault gives null for no match and throws when two or more rows share
				// the key string.
				var result = session.QueryOver<ComPortsAlias>().Where(x => x.COM_PORT_KEY_STRING == comPortKeyStringIn).SingleOrDefault<ComPortsAlias>();
				return result;
			}
		}

		/// <summary>
		/// A call without ref binds to this overload rather than Delete&lt;T&gt;; it deletes in the
		/// same way.
		/// </summary>
		public static void Delete(ComPortsAlias comPortsAlias)
		{
			using (var session = Db.Session())
			{
				using (var transaction = session.BeginTransaction())
				{
					session.Delete(comPortsAlias);
					transaction.Commit();
				}
			}
		}
	}
}
