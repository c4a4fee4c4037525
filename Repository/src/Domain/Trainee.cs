/*
 * Trainee entity, read and written through NHibernate by TraineeRepo. It has body measurements, a
 * birth date, a picture and a Sport reference held in N_GROUP_ID. TraineeCmb adds one display
 * string.
 */
using System;

namespace Repository.Domain
{
    public class Trainee
    {
        public virtual int N_MAN_ID { get; set; }
        public virtual string S_NAME { get; set; }
		public virtual string S_DESCRIPTION { get; set; }
		public virtual string S_SEX { get; set; }
		public virtual double N_WEIGHT { get; set; }
		public virtual double N_HEIGHT1 { get; set; }
		public virtual double N_HEIGHT2 { get; set; }
		public virtual int B_ISMETRIC { get; set; }
		public virtual DateTime? D_BIRTH{ get; set; }
		public virtual int IB_NUMBER { get; set; }
        public virtual Sport N_GROUP_ID { get; set; }
        public virtual byte[] B_PICTURE { get; set; }
        public virtual string Sport_Name
        {
            // Yields an empty string when no Sport is set, so callers need no null check.
            get { return N_GROUP_ID == null ? "" : N_GROUP_ID.S_SPORT_NAME; }
        }
    }

    public class TraineeCmb : Trainee
    {
        public virtual string S_NUM_NAME { get; set; }
    }
}
