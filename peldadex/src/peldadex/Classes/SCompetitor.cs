#region Using directives

using System;
using log4net;

#endregion

namespace peldadex.Classes
{
    /// <summary>
    /// Data model for a competitor, used for the competition list. 
    /// </summary>
    public struct SCompetitor
    {
        /// <summary>
        /// Person ID of the competitor. It is needed to know who is
        /// competitor of whom.
        /// </summary>
        public Int32 Person_ID;

        /// <summary>
        /// The name of the competitor
        /// </summary>
        public String NAME;

        /// <summary>
        /// Rank of the average power
        /// </summary>
        public Int32 MAX_AVGPower_Rank;

        /// <summary>
        /// The load of the average power
        /// </summary>
        public Int32 MAX_AVGPower_Load;

        /// <summary>
        /// The maximal average power
        /// </summary>
        public Double MAX_AVGPower;

        /// <summary>
        /// Rank of the average velocity
        /// </summary>
        public Int32 MAX_AVGVelocity_Rank;

        /// <summary>
        /// The load of the average velocity
        /// </summary>
        public Int32 MAX_AVGVelocity_Load;

        /// <summary>
        /// The maximal average velocity
        /// </summary>
        public Double MAX_AVGVelocity;

        /// <summary>
        /// The rank of peak power
        /// </summary>
        public Int32 MAXPeakPower_Rank;

        /// <summary>
        /// The load of peak power
        /// </summary>
        public Int32 MAXPeakPower_Load;

        /// <summary>
        /// The maximal peak power
        /// </summary>
        public Double MAXPeakPower;

        /// <summary>
        /// Rank of the peak velocity
        /// </summary>
        public Int32 MAXPeakVelocity_Rank;

        /// <summary>
        /// The load of the peak velocity
        /// </summary>
        public Int32 MAXPeakVelocity_Load;

        /// <summary>
        /// The maximal peak velocity
        /// </summary>
        public Double MAXPeakVelocity;

        /// <summary>
        /// Rank of the partial average power (calculated)
        /// </summary>
        public Int32 MAXAvgPartialPowCalc_Rank;

        /// <summary>
        /// The load of the partial average power (calculated)
        /// </summary>
        public Int32 MAXAvgPartialPowCalc_Load;

        /// <summary>
        /// The calculated maximal partial average power
        /// </summary>
        public Double MAXAvgPartialPowCalc;

        /// <summary>
        /// The rank of the peak force
        /// </summary>
        public Int32 MAXPeakForce_Rank;

        /// <summary>
        /// The load of the peak force
        /// </summary>
        public Int32 MAXPeakForce_Load;

        /// <summary>
        /// The maximal peak force
        /// </summary>
        public Double MAXPeakForce;
    }
}
