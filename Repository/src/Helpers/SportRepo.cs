/*
 * Handles Sport persistence: generic writes for any mapped type, plus Sport lookups by N_SPORT_ID
 * or S_SPORT_NAME and a list sorted by name. Each call opens and disposes its own session, and no
 * method catches exceptions.
 */
using System.Collections.Generic;
using Repository.Domain;
using NHibernate.Linq;
using FluentNHibernate.Conventions;
using System.Linq;

namespace Repository.Helpers
{
	public class SportRepo
	{
		#region Generic

		/// <summary>
		/// The identifier from Save is cast to int, so a non-int key throws InvalidCastException
		/// before Commit.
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
					transaction.Commit(); //Changes are not flushed until a transaction has been committed
				}
			}
		}

		public static void Delete<T>(ref T item)
		{
			using (var session = Db.Session())
			{
				using (var transaction = session.BeginTransaction())
				{
					session.Delete(item); //Changes are not flushed until a transaction has been committed
					transaction.Commit();  //Persist changes made within a session . 
				}
			}
		}

		public static void SaveOrUpdate<T>(ref T item)
		{
			using (var session = Db.Session())
			{
				using (var transaction = session.BeginTransaction())
				{
					session.SaveOrUpdate(item);//Changes are not flushed until a transaction has been committed
					transaction.Commit();
				}
			}
		}

		#endregion

		public static Sport GetByPK(int i_id)
		{
			using (var session = Db.Session())
			{
				// Null when no sport has this id.
				var result = session.QueryOver<Sport>().Where(x => x.N_SPORT_ID == i_id).SingleOrDefault();
				return result;
			}
		}

		public static IList<Sport> GetAll()
		{
			Sport sportAS = null;

			using (var session = Db.Session())
			{
				// Sorted ascending by S_SPORT_NAME through the alias.
				var result = session.QueryOver<Sport>(() => sportAS).OrderBy(() => sportAS.S_SPORT_NAME).Asc.List();
				return result;
			}
		}

		public static Sport GetByNameSingle(string i_name)
		{
			using (var session = Db.Session())
			{
				// Expects one sport: null for none, and an exception if the name is duplicated.
				var result = session.QueryOver<Sport>().Where(x => x.S_SPORT_NAME == i_name).SingleOrDefault();
				return result;
			}
		}

		public static IList<Sport> GetByName(string i_name)
		{
			using (var session = Db.Session())
			{
				// Returns every sport with the name, so duplicates don't throw here as they do in
				// GetByNameSingle.
				var result = session.QueryOver<Sport>().Where(x => x.S_SPORT_NAME == i_name).List();
				return result;
			}
		}
	}
}
