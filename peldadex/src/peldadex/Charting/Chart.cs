/*
 * Builds the velocity, force and power panes for one repetition against a reference repetition
 * inside a ZedGraphControl, either stacked together or as a single chosen pane, which may be a
 * load trend pane. The constructor fixes the reference repetition and its table from the
 * DataHolder. DrawChart then measures the reference velocity curve on a hidden control and creates
 * the panes through ChartPaneManager. It lays them out in one column and refreshes the control on
 * its UI thread.
 */
using System;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using peldadex.Classes;
using ZedGraph;

namespace peldadex.Charting
{
    class Chart
    {
        private DataTable _dataTableMaxRepetion = null;
        private DataTable _dataTableStationValues = null;
        private DataHolder _dataHolder = new DataHolder();

        /// <summary>
        /// Static, so the timestamp is taken once, when the class is first used, and every later
        /// chart shows the same one.
        /// </summary>
        public static string C_GRAPH_TITLE = " Velocity | Power | Force (" + DateTime.Now.ToString() + ")";
        public ZedGraphControl _zc = null;
        public double slopeVelCurve = 0;
        public double offsetVelCurve = 0;
        /// <summary>
        /// Stays 1000 until a trend pane is drawn, then holds the fitted offset rounded to two
        /// decimals.
        /// </summary>
        public double offsetVelCurveRound = 1000;
        private double _load = 0;
        /// <summary>
        /// -1 tells the constructor to use the station's maximal repetition; DrawChart later
        /// overwrites this with the index the power pane resolved.
        /// </summary>
        public int i_refRowNumberChart = -1;

        public Chart()
        {
        }

        public Chart(ZedGraphControl i_zc, DataHolder i_data_holder, DataTable i_station_values, int i_refRowNumberIn, int i_rownumber, double i_load)
        {
            i_refRowNumberChart = i_refRowNumberIn;
            _zc = i_zc;
            _dataHolder = i_data_holder;
            _dataTableStationValues = i_station_values;
            _load = i_load;
            if (i_refRowNumberChart == -1)
            {
                i_refRowNumberChart = StationHelper.GetIndexOfMaxRepetion(_dataTableStationValues);
            }
            // Dataset tables are addressed by repetition index, so the reference index must be a
            // valid table position.
            _dataTableMaxRepetion = _dataHolder.DataHolderDataSet.Tables[i_refRowNumberChart];
        }

        public void Clear()
        {
            if (_dataTableMaxRepetion != null)
                _dataTableMaxRepetion.Clear();
            if (_dataTableStationValues != null)
                _dataTableStationValues.Clear();
            _dataHolder.RemoveTables();
        }

        public void DrawChart(ChartPanePrototype.XAxisSwitch i_x_axis_type, int selectedGraph, int i_refRowNumberIn, int i_rownumber, int i_min_limit, int i_max_limit, int i_partial_line, string i_xAxis, string i_LoadAxis)
        {
            Color color = ChartHelper.GetFillColor(_dataTableStationValues, i_rownumber, i_min_limit, i_max_limit);


            // A throwaway hidden control auto-scales the reference velocity curve so its axis
            // maxima can be read and handed to every pane; it is disposed right after.
            ZedGraphControl z1 = new ZedGraphControl();
            z1.Visible = false;
            PointPairList list1 = _dataHolder.VelocityXY(_dataTableMaxRepetion, _load);
            LineItem myCurve = z1.GraphPane.AddCurve("", list1, Color.Black, SymbolType.Diamond);

            z1.AxisChange();
            double maxX;
            maxX = z1.GraphPane.XAxis.Scale.Max;
            double maxY;
            maxY = z1.GraphPane.YAxis.Scale.Max;
            z1.Dispose();

            MasterPane masterPane = new MasterPane();

            _zc.MasterPane = masterPane;

            _zc.PointToolTip().ToolTipIcon = ToolTipIcon.Info;
            _zc.PointToolTip().ToolTipTitle = Program.GetLngString(LanguageForm.VALUES_BELONGING_TO_THIS_POINT_LINE);

            masterPane.PaneList.Clear();
            masterPane.Title.IsVisible = true;
            masterPane.Title.FontSpec.Size = 10;
            masterPane.IsFontsScaled = false;
            masterPane.Title.Text = Program.GetLngString(LanguageForm.REP_HASH_LINE) + i_rownumber.ToString()+" | "+C_GRAPH_TITLE;
            masterPane.Title.Text = this.TitleChart;
            
            // A single pane gets extra top and bottom room, while -1, the three-pane view, keeps a
            // uniform margin of 10.
            if(selectedGraph!=-1)
            {
                masterPane.Margin.All = 10;
                masterPane.Margin.Right = 10;
                masterPane.Margin.Top = 50;
                masterPane.Margin.Bottom = 20;
            }else
            { 
            masterPane.Margin.All = 10;
            }
            masterPane.InnerPaneGap = 0;
            masterPane.Rect = new RectangleF(0, 0, _zc.Width, _zc.Height);
            

            int rowNumberRef = i_refRowNumberIn;

            #region Create Charts

            string xAxisVel = string.Empty;
            string xAxisForce = string.Empty;
            string xAxisPower = string.Empty;
            string xAxisMassPoint = string.Empty;

            // Only one pane receives the x-axis label, and the pane constructors show the x title
            // and scale only when their label is non-empty; in the -1 view that pane is power,
            // which is added last.
            if (selectedGraph == 0)
                xAxisVel = i_xAxis;
            if (selectedGraph == 1)
                xAxisForce = i_xAxis;
            if (selectedGraph == 2 || selectedGraph == -1)
                xAxisPower = i_xAxis;
            if (selectedGraph == 3)
                xAxisMassPoint = i_LoadAxis;

            // The string indexer adds rather than replaces, so each key can be set only once per
            // manager, and it tags each pane with its insertion position.
            ChartPaneManager chartPaneManager = new ChartPaneManager();
            chartPaneManager["velocity"] = new VelocityChartPane(i_x_axis_type, rowNumberRef, i_rownumber, color, maxX, maxY, i_partial_line, _dataHolder, _dataTableStationValues, xAxisVel, selectedGraph);
            chartPaneManager["force"] = new ForceChartPane(i_x_axis_type, rowNumberRef, i_rownumber, color, maxX, maxY, i_partial_line, _dataHolder, _dataTableStationValues, xAxisForce, selectedGraph);            
            chartPaneManager["power"] = new PowerChartPane(i_x_axis_type, rowNumberRef, i_rownumber, color, maxX, maxY, i_partial_line, _dataHolder, _dataTableStationValues, xAxisPower, selectedGraph);

            if (selectedGraph == 3)
            {
                // Only the trend pane takes slope and offset by ref, so its regression result
                // lands in these fields.
                chartPaneManager["trend"] = new TrendChartPane(i_x_axis_type, rowNumberRef, i_rownumber, color, maxX, maxY, i_partial_line, _dataHolder, _dataTableStationValues, xAxisMassPoint, ref slopeVelCurve, ref offsetVelCurve);
                // Rounds to two decimals by scaling: 1.2345 becomes 123.45, Convert.ToInt32 gives
                // 123, and 0.01 × 123 gives 1.23.
                int roundOffset=Convert.ToInt32(offsetVelCurve*100);
                offsetVelCurveRound = (0.01) * Convert.ToDouble(roundOffset);
            }
            
            // The power pane's base constructor has already resolved a -1 reference, so this picks
            // up the real index.
            i_refRowNumberChart = chartPaneManager["power"].i_refRowNumber;
            for (int i = 0; i < chartPaneManager.Count; i++)
            {
                // Position i picks the pane in insertion order (0 velocity, 1 force, 2 power, 3
                // trend); -1 adds the first three.
                if (selectedGraph == i || (selectedGraph == -1 && i<3))
                {
                    masterPane.Add(chartPaneManager[i].MyPaneT);
                }
            }

            // SetLayout needs a Graphics from the target control to size the panes within the
            // master rectangle; it is disposed once layout is done.
            Graphics g = this._zc.CreateGraphics();

            masterPane.SetLayout(g, PaneLayout.SingleColumn);
            g.Dispose();

            _zc.AxisChange();
            _zc.Invalidate();
            DoWithControl();
        }

        #endregion

        public string TitleChart { get; set; }

        private delegate void _doWithControl();

        /// <summary>
        /// Refreshes on the control's UI thread: from any other thread the method re-invokes itself
        /// through Invoke, which blocks until the refresh has run.
        /// </summary>
        public void DoWithControl()
        {
            if (_zc.InvokeRequired)
            {
                _zc.Invoke(new _doWithControl(DoWithControl));
            }
            else
            {
                _zc.Refresh();
            }
        }

    }
}
