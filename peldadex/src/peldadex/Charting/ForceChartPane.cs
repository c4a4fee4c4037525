/*
 * Builds the force pane, whose y title comes from the language strings plus the force unit. It
 * draws the reference repetition in black over a translucent gold fill. It then draws the selected
 * repetition in the rotator's next colour, filled with the band colour from GetFillColor. Curve
 * tags carry repetition indexes so a clicked curve can be traced back to its repetition.
 */
using System.Data;
using System.Drawing;
using peldadex.Classes;
using ZedGraph;

namespace peldadex.Charting
{
    /// <summary>
    /// Implements a force chart pane
    /// </summary>
    class ForceChartPane : ChartPanePrototype
    {
        public ForceChartPane(XAxisSwitch i_switch, 
            int i_refRowNumber, int i_rownumber, Color i_fillcolor, double i_maxX, double i_maxY, int i_partialoffset,
            DataHolder i_dataholder, DataTable i_stationvalues, string i_xAxis,int selectedGraph)
            : base(i_refRowNumber, i_rownumber, i_fillcolor, i_maxX, i_maxY, i_partialoffset, 
            i_dataholder,i_stationvalues,i_xAxis)
        {
            _myPaneT.YAxis.Title.Text = Program.GetLngString(LanguageForm.FORCE_LINE) +" "+ Station.forceUnitStr;
            _myPaneT.XAxis.Title.IsVisible = false;
            _myPaneT.XAxis.Scale.IsVisible = false;
            // A non-empty label marks this as the pane that shows the x axis.
            if (i_xAxis.Length > 0)
            {
                _myPaneT.XAxis.Title.IsVisible = true;
                _myPaneT.XAxis.Scale.IsVisible = true;
            }
            // In the three-pane view the margins are tightened so the stacked panes sit close
            // together.
            if(selectedGraph == -1)
            {
                _myPaneT.Margin.Bottom = 0;
                _myPaneT.Margin.Top = 10;
            }

            PointPairList force;
            PointPairList force_curve;

            // Both curves use the same x quantity so they overlay; any switch value other than
            // Displacement plots against time.
            if (i_switch == XAxisSwitch.Displacement)
            {
                force = _dataHolder.ForceXY(_dataTableMaxRepetion, _load);
                force_curve = _dataHolder.ForceXY(_dataTableSelectedRepetion, _load);
            }
            else
            {
                force = _dataHolder.ForceTime(_dataTableMaxRepetion, _load);
                force_curve = _dataHolder.ForceTime(_dataTableSelectedRepetion, _load);
            }

            LineItem forceCurve = _myPaneT.AddCurve(_curveMaxTitle, force, Color.Black, SymbolType.Circle);
            forceCurve.Label.IsVisible = false;
            // The reference curve is tagged with the reference index and the selected curve with
            // its row number.
            forceCurve.Tag = this.i_refRowNumber;

            LineItem forceCurveActualRepetion = _myPaneT.AddCurve(_curveCurTitle, force_curve, _rotator.NextColor, SymbolType.Circle);
            forceCurveActualRepetion.Line.Fill = new Fill(_fillColor, _fillColor);
            forceCurveActualRepetion.Symbol.Fill = new Fill(Color.White);
            forceCurve.Line.Fill = new Fill(Color.FromArgb(100, Color.Gold), Color.FromArgb(100, Color.Gold));
            forceCurveActualRepetion.Tag = i_rownumber;

        }

        public override ChartPanePrototype Clone()
        {
            return (ChartPanePrototype)this.MemberwiseClone();
        }
    }
}
