/*
 * Ibutton record whose equality compares all three of its properties.
 */
namespace Repository.Domain
{
    public class Ibutton
    {
        public virtual int N_ID { get; set; }
        public virtual string S_ALIAS { get; set; }
        public virtual string S_ID { get; set; }

        public override bool Equals(object obj)
        {
            // Null or an object of any other type compares unequal.
            if (!(obj is Ibutton))
                return false;
            return this.N_ID == ( obj as Ibutton ).N_ID && this.S_ALIAS == (obj as Ibutton).S_ALIAS 
                && this.S_ID == (obj as Ibutton).S_ID;
        }

        public override int GetHashCode()
        {
            // A constant hash agrees with Equals for every instance, but all instances then share
            // one hash bucket.
            return 0;
        }
    }
}
