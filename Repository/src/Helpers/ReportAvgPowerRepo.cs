/*
 * Stores ReportAvgPower rows and retrieves them by surname, or by a date range with optional group
 * and trainee ids. Every method uses its own session from Db.Session(), and none catches
 * exceptions. GetByParams picks one of four queries depending on which ids are supplied, so each
 * id filter appears only when that id is not null.
 */
using System;
using System.Collections.Generic;
using Repository.Domain;
using NHibernate.Linq;
using FluentNHibernate.Conventions;

namespace Repository.Helpers
{
    public static class ReportAvgPowerRepo
    {
        #region Methods

        public static void Add(ReportAvgPower newReportAvgPower)
        {
            using (var session = Db.Session())
            {
                using (var transaction = session.BeginTransaction())
                {
                    session.Save(newReportAvgPower);
                    transaction.Commit(); 
                }
            }
        }

        public static void Update(ReportAvgPower newReportAvgPower)
        {
            using (var session = Db.Session())
            {
                using (var transaction = session.BeginTransaction())
                {
                    session.Update(newReportAvgPower);
                    transaction.Commit();
                }
            }
        }

        public static void Delete(ReportAvgPower newReportAvgPower)
        {
            using (var session = Db.Session())
            {
                using (var transaction = session.BeginTransaction())
                {
                    session.Delete(newReportAvgPower);
                    transaction.Commit();
                }
            }
        }

        public static IList<ReportAvgPower> GetAll()
        {
            using (var session = Db.Session())
            {
                var result = session.QueryOver<ReportAvgPower>().List();
                return result;
            }
        }

        public static IList<ReportAvgPower> GetByName(string i_name)
        {
            using (var session = Db.Session())
            {
                // Matches S_SURNAME exactly and returns every matching row, or an empty list.
                var result = session.QueryOver<ReportAvgPower>().Where(x => x.S_SURNAME == i_name).List();
                return result;
            }
        }

        //DateFrom, DateTo, Group, Trainee 
        public static IList<ReportAvgPower> GetByParams(DateTime i_from, DateTime i_to, int? i_groupId, int? i_traineeId)
        {
            using (var session = Db.Session())
            {
                // Both D_TRY bounds are inclusive in every branch. A row dated exactly i_to is
                // included, so if i_to carries a midnight time, rows later that same day are left
                // out.
                if (i_groupId != null && i_traineeId != null)
                {
                    // Both ids given: rows must match the trainee and the group.
                    var result = session.QueryOver<ReportAvgPower>().Where(x => x.D_TRY >= i_from).And(x => x.D_TRY <= i_to)
                                   .And(x => x.N_TRAINEE_ID == i_traineeId).And(x => x.N_GROUP_ID == i_groupId)
                                   .List();
                    return result;
                }
                // Only a group id: rows for every trainee in that group within the dates.
                if (i_groupId != null && i_traineeId == null)
                {
                    var result = session.QueryOver<ReportAvgPower>().Where(x => x.D_TRY >= i_from).And(x => x.D_TRY <= i_to)
                                   .And(x => x.N_GROUP_ID == i_groupId)
                                   .List();
                    return result;
                }
                // Only a trainee id: that trainee's rows in any group. The earlier branches
                // return, so reaching the else means both ids are null.
                if (i_groupId == null && i_traineeId != null)
                {
                    var result = session.QueryOver<ReportAvgPower>().Where(x => x.D_TRY >= i_from).And(x => x.D_TRY <= i_to)
                                   .And(x => x.N_TRAINEE_ID == i_traineeId )
                                   .List();
                    return result;
                }
                else
                {
                    // With both ids null, every row within the dates is returned.
                    var result = session.QueryOver<ReportAvgPower>().Where(x => x.D_TRY >= i_from).And(x => x.D_TRY <= i_to)
                                   .List();
                    return result;
                }
            }
        }

        #endregion
    }
}
