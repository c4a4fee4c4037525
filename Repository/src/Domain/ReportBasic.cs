/*
 * Report row with a trainee's full name, surname and name, the trainee and group ids, a group
 * label and an N_COUNT total.
 */
namespace Repository.Domain
{
    public class ReportBasic
    {
        public virtual string S_FULLNAME { get; set; }
        public virtual string S_SURNAME { get; set; }
        public virtual string S_NAME { get; set; }
        public virtual int N_TRAINEE_ID { get; set; }
        public virtual string S_GROUP { get; set; }
        public virtual int N_GROUP_ID { get; set; }
        public virtual int N_COUNT { get; set; }
    }
}
