/*
 * Two helpers for ZedGraph panes: one places a borderless text label at axis coordinates, and the
 * other picks a translucent fill colour by banding a repetition's percentage value against two
 * limits.
 */
using System;
using System.Data;
using System.Drawing;
using ZedGraph;

namespace peldadex.Charting
{
    class ChartHelper
    {
        /// <summary>
        /// Coordinates are in the pane's axis units, and the text is drawn behind every other
        /// object.
        /// </summary>
        public static void AddTextToChart(GraphPane i_pane, string i_txt, double i_x, double i_y, int i_size, Color i_col, bool i_bold, ZedGraph.AlignH alignH, ZedGraph.AlignV alignV)
        {
            TextObj textObj = new TextObj(i_txt, i_x, i_y, CoordType.AxisXYScale, alignH, alignV);
            textObj.FontSpec = new FontSpec("Courier New", i_size, i_col, i_bold, false, false);
            textObj.Location.CoordinateFrame = CoordType.AxisXYScale;
            textObj.FontSpec.Border.IsVisible = false;
            textObj.FontSpec.Fill.IsVisible = false;
            textObj.Location.AlignH = alignH;
            textObj.Location.AlignV = alignV;
            textObj.ZOrder = ZedGraph.ZOrder.H_BehindAll;
            i_pane.GraphObjList.Add(textObj);
        }

        public static Color GetFillColor(DataTable i_dt, int i_rownumber, int i_min_limit, int i_max_limit)
        {
            int axisAlfa = 100;

            Color color = Color.FromArgb(axisAlfa, Color.Gray);
            int avgPerPow = Convert.ToInt32(i_dt.Rows[i_rownumber]["N_PERC_AVG_POWER_VEL"]);

            // The checks run in order, so a value equal to the max limit ends up Gold; with limits
            // 80 and 100, 79 is red, 80 to 99 blue and 100 gold.
            if (avgPerPow < i_min_limit)
                color = Color.FromArgb(axisAlfa, Color.Red);

            if (avgPerPow >= i_min_limit && avgPerPow <= i_max_limit)
                color = Color.FromArgb(axisAlfa, Color.RoyalBlue);

            if (avgPerPow >= i_max_limit)
                color = Color.FromArgb(axisAlfa, Color.Gold);

            return color;
        }

    }
}
