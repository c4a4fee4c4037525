/*
 * Holds an integer id linking a COM_PORT_KEY_STRING value to an ALIAS_STRING value.
 */
namespace Repository.Domain
{
    public class ComPortsAlias
    {
        public virtual int N_ID { get; set; }
        public virtual string COM_PORT_KEY_STRING { get; set; }
        public virtual string ALIAS_STRING { get; set; }
    }
}
