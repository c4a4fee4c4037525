/*
 * Exercise record with integer id, name, description text and a picture held as raw bytes.
 */
namespace Repository.Domain
{
    public class Exercise
    {
        public virtual int N_EXCERSISE_ID { get; set; }
        public virtual string S_NAME { get; set; }
        public virtual string S_DESCRIPTION { get; set; }
        public virtual byte[] B_PICTURE { get; set; }
    }
}
