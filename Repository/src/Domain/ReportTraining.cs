/*
 * Report row keyed by N_REP_ID. It carries power, velocity and percent, each in average, peak and
 * part variants, all as doubles.
 */
namespace Repository.Domain
{
    public class ReportTraining
    {
        public virtual int N_REP_ID { get; set; }
        public virtual double N_AVG_POWER { get; set; }
        public virtual double N_AVG_VELOCITY { get; set; }
        public virtual double N_AVG_PERCENT { get; set; }
        public virtual double N_PEAK_POWER { get; set; }
        public virtual double N_PEAK_VELOCITY { get; set; }
        public virtual double N_PEAK_PERCENT { get; set; }
        public virtual double N_PART_POWER { get; set; }
        public virtual double N_PART_VELOCITY { get; set; }
        public virtual double N_PART_PERCENT { get; set; }
    }
}
