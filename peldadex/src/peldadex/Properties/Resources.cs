using System.Drawing;

namespace peldadex.Properties
{
    /// <summary>
    /// The images the Station designer reads. The art is missing, so each is a blank placeholder.
    /// </summary>
    internal class Resources
    {
        internal static Bitmap arrowDown
        {
            get { return new Bitmap(24, 24); }
        }

        internal static Bitmap arrowUp
        {
            get { return new Bitmap(24, 24); }
        }

        internal static Bitmap icon_collapse24
        {
            get { return new Bitmap(24, 24); }
        }
    }
}
