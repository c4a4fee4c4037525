/*
 * Stores ReportBasic rows and reads them all, by surname, or by an optional group id, each call in
 * a new session from Db.Session(). Every write commits one transaction per call and lets
 * exceptions reach the caller. If Commit throws, disposing the transaction rolls it back.
 */
using System.Collections.Generic;
using Repository.Domain;
using NHibernate.Linq;
using FluentNHibernate.Conventions;

namespace Repository.Helpers
{
    public static class ReportBasicRepo
    {
        #region Methods

        public static void Add(ReportBasic newReportBasic)
        {
            using (var session = Db.Session())
            {
                using (var transaction = session.BeginTransaction())
                {
                    session.Save(newReportBasic); 
                    transaction.Commit();
                }
            }
        }

        public static void Update(ReportBasic newReportBasic)
        {
            using (var session = Db.Session())
            {
                using (var transaction = session.BeginTransaction())
                {
                    session.Update(newReportBasic);
                    transaction.Commit();
                }
            }
        }

        public static void Delete(ReportBasic newReportBasic)
        {
            using (var session = Db.Session())
            {
                using (var transaction = session.BeginTransaction())
                {
                    session.Delete(newReportBasic); 
                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// Unfiltered and unordered; the rows are no longer tied to a session once it closes.
        /// </summary>
        public static IList<ReportBasic> GetAll()
        {
            using (var session = Db.Session())
            {
                var result = session.QueryOver<ReportBasic>().List();
                return result;
            }
        }

        public static IList<ReportBasic> GetBySurname(string i_surname)
        {
            using (var session = Db.Session())
            {
                // Exact match on S_SURNAME; returns an empty list when nobody matches.
                var result = session.QueryOver<ReportBasic>().Where(x => x.S_SURNAME == i_surname).List();
                return result;
            }
        }

        public static IList<ReportBasic> GetByGroupId(int? i_group_id)
        {
            using (var session = Db.Session())
            {
                // QueryOver is a builder that Where changes in place, so the filter is added even
                // though Where's return value is ignored.
                var result = session.QueryOver<ReportBasic>();
                // A null group id leaves the query unfiltered, returning all rows; passing 3
                // returns only rows with N_GROUP_ID 3.
                if (i_group_id != null)
                    result.Where(x => x.N_GROUP_ID == i_group_id);  
                return result.List();
            }
        }

        #endregion
    }
}
