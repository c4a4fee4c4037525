/*
 * Persists and queries Exercise rows, each method opening its own session from Db.Session(). Every
 * write commits one transaction per call. Only Update catches failures, returning false; Add and
 * Delete let exceptions propagate. Reads fetch by N_EXCERSISE_ID or S_NAME, list all exercises by
 * name, and report the highest N_EXCERSISE_ID.
 */
using System.Collections.Generic;
using Repository.Domain;
using NHibernate.Linq;
using FluentNHibernate.Conventions;
using System.Linq;

namespace Repository.Helpers
{
    public static class ExerciseRepo
    {
        #region Methods

        /// <summary>
        /// The identifier that Save generates is not returned to the caller.
        /// </summary>
        public static void Add(Exercise newExercise)
        {
            using (var session = Db.Session())
            {
                using (var transaction = session.BeginTransaction())
                {
                    session.Save(newExercise);
                    transaction.Commit();
                }
            }
        }

        public static int GetMaxNumber()
        {
            using (var session = Db.Session())
            {
                    // The Max projection yields null on an empty table, which maps to 0; with ids
                    // 4 and 9 stored it returns 9. The property is named by a string, so a rename
                    // surfaces only at run time.
                    var result = session.CreateCriteria<Exercise>()
                        .SetProjection(
                            NHibernate.Criterion.Projections.Max("N_EXCERSISE_ID")
                        ).UniqueResult();
                    return (result == null) ? 0 : (int)result;
            }
        }

        /// <summary>
        /// Any exception from the session, update or commit yields false instead of propagating.
        /// </summary>
        public static bool Update(Exercise newExercise)
        {
            try
            {
                using (var session = Db.Session())
                {
                    using (var transaction = session.BeginTransaction())
                    {
                        session.Update(newExercise);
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

        public static void Delete(Exercise delExercise)
        {
            using (var session = Db.Session())
            {
                using (var transaction = session.BeginTransaction())
                {
                    session.Delete(delExercise);
                    transaction.Commit(); 
                }
            }
        }

        public static Exercise GetByPK(int i_id)
        {
            using (var session = Db.Session())
            {
                var result = session.QueryOver<Exercise>().Where(x => x.N_EXCERSISE_ID == i_id).SingleOrDefault();
                return result;
            }
        }

        public static IList<Exercise> GetAll()
        {
            using (var session = Db.Session())
            {
                // Sorts ascending by the S_NAME property, which is named as a string and not
                // checked at compile time.
                var result = session.QueryOver<Exercise>().OrderBy(NHibernate.Criterion.Projections.Property("S_NAME")).Asc.List();
                return result;
            }
        }

        public static Exercise GetByName(string i_name)
        {
            using (var session = Db.Session())
            {
                // Null when no exercise has the name; throws if several do.
                var result = session.QueryOver<Exercise>().Where(x => x.S_NAME == i_name).SingleOrDefault();
                return result;
            }
        }

        #endregion
    }
}
