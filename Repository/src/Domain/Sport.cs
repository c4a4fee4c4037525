/*
 * Sport record with id, name and picture bytes; Trainee refers to it.
 */
namespace Repository.Domain
{
    public class Sport
    {
        public virtual int N_SPORT_ID { get; set; }
        public virtual string S_SPORT_NAME { get; set; }
        public virtual byte[] B_PICTURE { get; set; }       
    }
}
