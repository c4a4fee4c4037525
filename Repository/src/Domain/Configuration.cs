/*
 * Carries an S_KEY string alongside one value slot of each type: bool, int, string, date and
 * double.
 */
using System;

namespace Repository.Domain
{
    public class Configuration
    {
        public virtual int N_ID { get; set; }
        public virtual string S_KEY { get; set; }
        public virtual bool B_BOOL { get; set; }
        /// <summary>
        /// Nullable, so an unset number stays null rather than zero.
        /// </summary>
        public virtual Int32? N_NUMBER { get; set; }
        public virtual string S_STRING { get; set; }
        public virtual DateTime? D_DATE { get; set; }
        public virtual double N_DOUBLE { get; set; }

    }
}
