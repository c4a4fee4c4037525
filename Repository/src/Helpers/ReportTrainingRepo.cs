/*
 * Writes ReportTraining rows and lists them all, opening a new session from Db.Session() in every
 * method. Add, Update and Delete each commit one transaction and let any exception propagate. If
 * Commit throws, the uncommitted transaction rolls back when disposed.
 */
using System.Collections.Generic;
using Repository.Domain;
using NHibernate.Linq;
using FluentNHibernate.Conventions;

namespace Repository.Helpers
{
    public static class ReportTrainingRepo
    {
        public static void Add(ReportTraining newReportTraining)
        {
            using (var session = Db.Session())
            {
                using (var transaction = session.BeginTransaction())
                {
                    session.Save(newReportTraining); 
                    transaction.Commit();
                }
            }
        }

        public static void Update(ReportTraining newReportTraining)
        {
            using (var session = Db.Session())
            {
                using (var transaction = session.BeginTransaction())
                {
                    session.Update(newReportTraining);
                    transaction.Commit();
                }
            }
        }

        public static void Delete(ReportTraining newReportTraining)
        {
            using (var session = Db.Session())
            {
                using (var transaction = session.BeginTransaction())
                {
                    session.Delete(newReportTraining); 
                    transaction.Commit();
                }
            }
        }

        public static IList<ReportTraining> GetAll()
        {
            using (var session = Db.Session())
            {
                // No filter or ordering is applied, and the list is detached from the session once
                // it closes.
                var result = session.QueryOver<ReportTraining>().List();
                return result;
            }
        }
    }
}
