/*
 * Group record: integer id with short and long description strings.
 */
namespace Repository.Domain
{
    public class Group
    {
        public virtual int N_ID { get; set; }
        public virtual string S_DESC { get; set; }
        public virtual string S_DESC_LONG { get; set; }
    }
}
