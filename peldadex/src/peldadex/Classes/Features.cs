/*
 * Decides from the hardware type and software version whether deleting the actual line is
 * available; three numeric hardware codes need a minimum version and every other type allows it.
 */
using GALROTRA.Beast.Protocol;

namespace peldadex.Classes
{
    public static class Features
    {
        internal static bool CanDelActualLine(double swVersion, Hardware type)
        {
                // For example, code 209 at version 1.1 gives false and at 1.2 gives true.
                switch (type)
                {
                    case (Hardware) 208 : // eBeast
                        return swVersion >= 0.8;
                    case (Hardware)209 : // ePower
                        return swVersion >= 1.2;
                    case (Hardware)210 : // eRotation
                        return swVersion >= 0.1;
                    case Hardware.Beast:
                        return true;
                    default: return true;
                }
           
        }
    }
}
