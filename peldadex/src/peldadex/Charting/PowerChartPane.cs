/*
 * Builds the power pane the same way as the force pane, but with power series. The reference
 * repetition is drawn in black over a translucent gold fill. The selected repetition is drawn in
 * the rotator's next colour, filled with the band colour passed in. Each curve is tagged with its
 * repetition index.
 */
using System.Data;
using System.Drawing;
using peldadex.Classes;
using ZedGraph;

namespace peldadex.Charting
{
    class PowerChartPane : ChartPanePrototype
    {
        public PowerChartPane(XAxisSwitch i_switch,
            int i_refRowNumber, int i_rownumber,Color i_fillcolor,double i_maxX,double i_maxY,int i_partialoffset,
            DataHolder i_dataholder, DataTable i_stationvalues, string i_xAxis,int selectedGraph)
            : base(i_refRowNumber, i_rownumber, i_fillcolor, i_maxX, i_maxY, i_partialoffset,
            i_dataholder,i_stationvalues,i_xAxis)
        {
            _myPaneT.YAxis.Title.Text = Program.GetLngString(LanguageForm.POWER_LINE)+" "+Station.powerUnitStr;
            _myPaneT.XAxis.Title.IsVisible = false;
            _myPaneT.XAxis.Scale.IsVisible = false;

            // Zero bottom margin and a small top margin apply when all three panes are stacked.
            if(selectedGraph == -1)
            {
                _myPaneT.Margin.Bottom = 0;
                _myPaneT.Margin.Top = 10;
            }
            // In the three-pane view Chart passes the x label to this pane, so this is where the x
            // axis appears.
            if (i_xAxis.Length > 0)
            {
                _myPaneT.XAxis.Title.IsVisible = true;
                _myPaneT.XAxis.Scale.IsVisible = true;
            }

            PointPairList power;
            PointPairList power_curve;


            // Displacement selects PowerXY and any other switch value selects PowerTime, for both
            // repetitions alike.
            if (i_switch == XAxisSwitch.Displacement)
            {
                power = _dataHolder.PowerXY(_dataTableMaxRepetion, _load);
                power_curve = _dataHolder.PowerXY(_dataTableSelectedRepetion, _load);
            }
            else
            {
                power = _dataHolder.PowerTime(_dataTableMaxRepetion, _load);
                power_curve = _dataHolder.PowerTime(_dataTableSelectedRepetion, _load);
            }

            LineItem powerCurve = _myPaneT.AddCurve(_curveMaxTitle, power, Color.Black, SymbolType.Circle);
            powerCurve.Label.IsVisible = false;
            // Tagged with the reference index here and, below, with the selected row number, so
            // each curve identifies its repetition.
            powerCurve.Tag = this.i_refRowNumber;

            LineItem powerCurveActualRepetion = _myPaneT.AddCurve(_curveCurTitle, power_curve, _rotator.NextColor, SymbolType.Circle);
            powerCurveActualRepetion.Line.Fill = new Fill(_fillColor, _fillColor);
            powerCurveActualRepetion.Symbol.Fill = new Fill(Color.White);
            powerCurve.Line.Fill = new Fill(Color.FromArgb(100, Color.Gold), Color.FromArgb(100, Color.Gold)); 
            powerCurveActualRepetion.Tag = i_rownumber;

        }

        /// <summary>
        /// Shallow copy that shares the pane and tables with the original.
        /// </summary>
        public override ChartPanePrototype Clone()
        {
            return (ChartPanePrototype)this.MemberwiseClone();
        }
    }
}
