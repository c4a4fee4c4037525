/*
 * Builds one velocity chart pane on top of the shared pane prototype. The constructor sets the
 * axis titles and margins, then asks the data holder for two point lists, one for the maximum
 * repetition and one for the selected repetition. Both lists are plotted against displacement or
 * against time, depending on the switch. DrawPartialLine adds a dashed vertical marker from the
 * selected repetition's points before the two curves are added. The selected curve gets the
 * caller's fill colour and the maximum curve a translucent gold fill.
 */
using System;
using ZedGraph;
using System.Data;
using System.Drawing;
using log4net;
using peldadex.Classes;

namespace peldadex.Charting
{
    internal class VelocityChartPane : ChartPanePrototype
    {
        /// <summary>
        /// Constructor. Internal use only.
        /// It creates a chart pane with a velocity graph.
        /// </summary>
        public VelocityChartPane(XAxisSwitch i_switch, int i_refRowNumber, int i_rownumber,
            Color i_fillcolor, double i_maxX, double i_maxY, int i_partial_line, DataHolder i_dataholder, DataTable i_stationvalues, String i_xAxis, int selectedGraph)
            : base(i_refRowNumber, i_rownumber, i_fillcolor, i_maxX, i_maxY, i_partial_line, i_dataholder, i_stationvalues, i_xAxis)
        {
            _myPaneT.YAxis.Title.Text = Program.GetLngString(LanguageForm.VELOCITY_LINE) + " " + Station.velUnitStr;
            // A selectedGraph of -1 gives this pane a fixed top margin of 10; any other value
            // keeps the margin set by the base class.
            if (selectedGraph == -1)
            {
                _myPaneT.Margin.Top = 10;
            }
            _myPaneT.YAxis.Scale.IsSkipLastLabel = false;
            _myPaneT.Border.IsVisible = false;
            _myPaneT.XAxis.Title.IsVisible = false;
            _myPaneT.XAxis.Scale.IsVisible = false;
            // The x-axis title and scale stay hidden unless a non-empty x-axis title is passed in.
            if (i_xAxis.Length > 0)
            {
                _myPaneT.XAxis.Title.IsVisible = true;
                _myPaneT.XAxis.Scale.IsVisible = true;
            }
            _myPaneT.Margin.Bottom = 0;

            //calculate data for maximum repetition
            PointPairList pplMax = null;
            PointPairList pplSelRep = null;
            // Any switch value other than Displacement falls back to velocity over time, for both
            // lists alike.
            if (i_switch == XAxisSwitch.Displacement)
            {
                pplMax = _dataHolder.VelocityXY(_dataTableMaxRepetion, _load);
                pplSelRep = _dataHolder.VelocityXY(_dataTableSelectedRepetion, _load);
            }
            else
            {
                pplMax = _dataHolder.VelocityTime(_dataTableMaxRepetion, _load);
                pplSelRep = _dataHolder.VelocityTime(_dataTableSelectedRepetion, _load);
            }
            // The marker is placed from the selected repetition's points, so its position follows
            // that repetition and not the maximum one.
            DrawPartialLine(pplSelRep);
            // Add a curve
            LineItem curveMax = _myPaneT.AddCurve(_curveMaxTitle, pplMax, Color.Black, SymbolType.Circle);
            curveMax.Label.IsVisible = false;
            // Each curve's Tag carries the row number its data came from: the reference row for
            // the maximum curve, the pane's own row for the selected one.
            curveMax.Tag = this.i_refRowNumber;
            double maxValue = DataHolder.GetMaxVelocity(_dataHolder.DataHolderDataSet.Tables[this.i_refRowNumber]);

            // Fill the area under the selected repetition graph
            LineItem curveCur = _myPaneT.AddCurve(_curveCurTitle, pplSelRep, _rotator.NextColor, SymbolType.Circle);
            curveCur.Line.Fill = new Fill(_fillColor, _fillColor);
            curveCur.Symbol.Fill = new Fill(Color.White);
            curveCur.Tag = _rownumber;

            // Alpha 100 out of 255 keeps the gold fill under the maximum curve see-through.
            curveMax.Line.Fill = new Fill(Color.FromArgb(100, Color.Gold), Color.FromArgb(100, Color.Gold));
        }

        /// <summary>
        /// Draws a dashed vertical line at _partialOffset percent of the last X value, as tall as
        /// the Y of the sample closest to that X; the list must be non-empty, and the search
        /// assumes X rises with the index.
        /// </summary>
        private void DrawPartialLine(PointPairList i_ppl)
        {
            double partialTime = i_ppl[i_ppl.Count - 1].X * _partialOffset / 100.0;
            // The starting index is estimated from the same percent with integer division, e.g. 11
            // points at 30% give (10*30)/100 = 3.
            int partialPosNumber = (((i_ppl.Count - 1) * _partialOffset) / 100);
            int helpPosNumber = partialPosNumber;

            double curTime = i_ppl[partialPosNumber].X;
            int i = 1;
            // If the target X lies before the starting sample, the search walks backwards.
            // Example: last X 2.0 and 30% give a target of 0.6; with X[3] = 0.55 the search steps
            // forward; if X[4] = 0.7 the distance grows, so index 3 is kept.
            if (partialTime < curTime)
            {
                i = -1; //check backwards
            }
            double diff = Math.Abs(partialTime - curTime);
            // Doubling the first distance lets the loop run at least once, unless the starting
            // sample matches the target exactly (distance 0).
            double helpDiff = 2.0 * diff;
            // Steps one index at a time while the distance keeps shrinking. helpPosNumber keeps
            // the previous, closer index, and the loop stops at either end of the list.
            while ((diff < helpDiff) && ((partialPosNumber > 0) && (partialPosNumber < ((i_ppl.Count - 1)))))
            {
                helpPosNumber = partialPosNumber;
                helpDiff = diff;
                partialPosNumber += i;
                curTime = i_ppl[partialPosNumber].X;
                diff = Math.Abs(partialTime - curTime);
            }

            // The line's X is the exact percent position, not the X of a sample; only its height
            // comes from the closest sample.
            double myX = partialTime;
            double myY = i_ppl[helpPosNumber].Y;
            LineItem curPartialLine = new LineItem("Partial AVG Power", new double[] { myX, myX }, new double[] { 0, myY }, Color.Red, SymbolType.None);
            curPartialLine.Line.Style = System.Drawing.Drawing2D.DashStyle.Dash;
            curPartialLine.Line.Width = 1.5f;
            _myPaneT.CurveList.Add(curPartialLine);
        }


        /// <summary>
        /// Clone object
        /// </summary>
        public override ChartPanePrototype Clone() { return (ChartPanePrototype)this.MemberwiseClone(); }
    }
}
