using System.Reflection;
using System.Windows.Forms;
using ZedGraph;

namespace peldadex.Charting
{
    /// <summary>
    /// ZedGraph 5.2.1 keeps the ToolTip that shows point values in a private field; the charts
    /// give it an icon and a title.
    /// </summary>
    internal static class ZedGraphControlExtensions
    {
        private static readonly FieldInfo pointToolTipField = typeof(ZedGraphControl).GetField("pointToolTip", BindingFlags.Instance | BindingFlags.NonPublic);

        public static ToolTip PointToolTip(this ZedGraphControl zgc)
        {
            return (ToolTip)pointToolTipField.GetValue(zgc);
        }
    }
}
