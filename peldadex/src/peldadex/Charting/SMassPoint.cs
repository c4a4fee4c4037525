#region Using directives

using System.Linq;
using log4net;
using peldadex.Classes;

#endregion

namespace peldadex.Charting
{
    /// <summary>
    /// Structure for the MassPointsArray from DLL. Contains all important data
    /// for one mass point.  
    /// </summary>
    public struct SMassPoint
    {
        /// <summary>
        /// Load of this mass point. powerMax and velocityMax are the highest values measured at
        /// that load.
        /// </summary>
        public double mass;
        public double powerMax;
        public double velocityMax;
    }
}
