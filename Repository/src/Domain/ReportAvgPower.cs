/*
 * Row shape for an average-power report. Per trainee, group and exercise, for a year and month, it
 * carries a series count, the average and maximum average power, their difference as a value and
 * as a percent, and a D_TRY timestamp.
 */
using System;

namespace Repository.Domain
{
    public class ReportAvgPower
    {
        /// <summary>
        /// The row id is a string, unlike the integer ids below.
        /// </summary>
        public virtual string N_ROWID { get; set; }
        public virtual int N_TRAINEE_ID { get; set; }
        public virtual int N_GROUP_ID { get; set; }
        public virtual string S_SURNAME { get; set; }
        public virtual int N_EXERCISE_ID { get; set; }
        public virtual string S_NAME { get; set; }
        public virtual string S_EXERCISE { get; set; }
        public virtual int N_YEAR { get; set; }
        public virtual int N_MONTH { get; set; }
        public virtual int N_SERIES_COUNT { get; set; }
        public virtual double N_AVERAGE_POWER { get; set; }
        public virtual double N_MAX_AVERAGE_POWER { get; set; }
        public virtual double N_MAX_AVG_DIF { get; set; }
        public virtual double N_MAX_AVG_DIF_PERCENT { get; set; }
        public virtual DateTime D_TRY { get; set; }
    }

}
