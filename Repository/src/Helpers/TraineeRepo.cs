/*
 * Static NHibernate data access for Trainee entities. Each method takes its own session from
 * Db.Session() in a using block, so calls share no session, and returned objects outlive the
 * session that loaded them. Writes run in a transaction committed at the end. Reads run QueryOver
 * criteria through List or SingleOrDefault before the session closes. GetByGroupCmb builds on
 * GetByGroup.
 */
using System.Collections.Generic;
using NHibernate.Linq;
using NHibernate.Criterion;
using Repository.Domain;
using System.Linq;


namespace Repository.Helpers
{
    public static class TraineeRepo
    {
        /// <summary>
        /// Add, Update and Delete each use a new session and transaction. If the call throws before
        /// Commit, the transaction is disposed uncommitted and its work is rolled back.
        /// </summary>
        public static void Add(Trainee newTrainee)
        {
            using (var session = Db.Session())
            using (var tx = session.BeginTransaction())
            {
                session.Save(newTrainee);
                tx.Commit();
            }
        }

        public static void Update(Trainee newTrainee)
        {
            using (var session = Db.Session())
            using (var tx = session.BeginTransaction())
            {
                session.Update(newTrainee);
                tx.Commit();
            }
        }
        public static void Delete(Trainee newTrainee)
        {
            using (var session = Db.Session())
            using (var tx = session.BeginTransaction())
            {
                session.Delete(newTrainee);
                tx.Commit();
            }
        }

        public static IList<Trainee> GetAllTrainees()
        {
            Trainee traineeAlias = null;

            using (var session = Db.Session())
            {
                // List executes the query before the using block disposes the session, so the
                // returned list is already filled.
                return session.QueryOver<Trainee>(() => traineeAlias)
                    .OrderBy(() => traineeAlias.S_NAME)
                    .Asc
                    .List();
            }
        }

        public static IList<Trainee> GetByGroup(int groupId)
        {
            Trainee traineeAlias = null;

            using (var session = Db.Session())
            {
                return session.QueryOver<Trainee>(() => traineeAlias)
                    .Where(x => x.N_GROUP_ID.N_SPORT_ID == groupId)
                    .OrderBy(() => traineeAlias.S_NAME)
                    .Asc
                    .List();
            }
        }

        public static IList<TraineeCmb> GetByGroupCmb(int groupId)
        {
            // An unknown group gives an empty list here and so an empty result.
            var trainees = GetByGroup(groupId);

            IList<TraineeCmb> res = new List<TraineeCmb>();
            TraineeCmb tmp;
            for (int i = 0; i < trainees.Count; i++)
            {
                // Fields are copied one by one. B_PICTURE is not among them, so each copy's
                // picture stays null.
                tmp = new TraineeCmb();
                tmp.N_MAN_ID = trainees[i].N_MAN_ID;
                tmp.S_NAME = trainees[i].S_NAME;
                tmp.N_GROUP_ID = trainees[i].N_GROUP_ID;
                tmp.S_DESCRIPTION = trainees[i].S_DESCRIPTION;
                tmp.S_SEX = trainees[i].S_SEX;
                tmp.N_WEIGHT = trainees[i].N_WEIGHT;
                tmp.N_HEIGHT1 = trainees[i].N_HEIGHT1;
                tmp.N_HEIGHT2 = trainees[i].N_HEIGHT2;
                tmp.B_ISMETRIC = trainees[i].B_ISMETRIC;
                tmp.D_BIRTH = trainees[i].D_BIRTH;
                tmp.IB_NUMBER = trainees[i].IB_NUMBER;
                // S_NUM_NAME is the name, unchanged.
                tmp.S_NUM_NAME = tmp.S_NAME;
                res.Add(tmp);
            }
            return res;
        }

        public static Trainee GetByPK(int i_id)
        {

            using (var session = Db.Session())
            {
                // SingleOrDefault returns null when no row matches and throws when more than one
                // matches.
                return session.QueryOver<Trainee>().Where(x => x.N_MAN_ID == i_id).SingleOrDefault();
            }
        }

        public static Trainee GetByIB(int i_id_ib, int i_id_group)
        {

            using (var session = Db.Session())
            {
                // Both IB_NUMBER and the Sport id must match, so the same number under another
                // Sport is not found.
                return session.QueryOver<Trainee>().Where(x => x.IB_NUMBER == i_id_ib)
                    .And(x => x.N_GROUP_ID.N_SPORT_ID == i_id_group).SingleOrDefault();
            }
        }

        public static Trainee GetByNameSingle(string name)
        {
            using (var session = Db.Session())
            {
                // Exact name match. Duplicate names make SingleOrDefault throw, whereas GetByName
                // returns all of them.
                return session.QueryOver<Trainee>().Where(x => x.S_NAME == name).SingleOrDefault();
            }
        }

        public static IList<Trainee> GetByName(string name)
        {

            using (var session = Db.Session())
            {
                return session.QueryOver<Trainee>().Where(x => x.S_NAME == name).List();
            }
        }

        public static IList<Trainee> GetByNameLike(string surname)
        {

            using (var session = Db.Session())
            {
                // The term is wrapped in % on both sides, so it matches anywhere in S_NAME: "ann"
                // becomes "%ann%" and matches "Joanna". An empty or null term yields "%%", which
                // matches every non-null name.
                return session.QueryOver<Trainee>().Where(new LikeExpression("S_NAME", "%" + surname + "%")).List();
            }
        }






    }
}
