#region Using directives

using System.Windows.Forms;

#endregion

namespace peldadex
{
    /// <summary>
    /// Enumeration to choose the visual style of the application
    /// </summary>
    public enum EVisualStyle
    {
        /// <summary>
        /// The compact style shows only a splash-like form instead of the full window with the
        /// control bar.
        /// </summary>
        CompleteVisualStyle,    // windows application with Control bar
        CompactVisualStyle      // no windows application, only splashlikeform
    }

    /// <summary>
    /// Enumeration for the load units
    /// </summary>
    public enum E_MC_LoadUnits
    {
        /// <summary>
        /// The order fixes the integer values, so KG is 0 and LBS is 1. Reordering changes any
        /// stored value.
        /// </summary>
        E_MC_LoadUnits_KG,
        E_MC_LoadUnits_LBS,
        LB = E_MC_LoadUnits_LBS
    }

}
