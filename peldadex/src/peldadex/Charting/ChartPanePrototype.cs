/*
 * Base for every chart pane. Its constructor resolves the reference repetition, takes the
 * reference and selected repetition tables from the DataHolder and builds a styled GraphPane. All
 * of this happens before a derived constructor body runs, so subclasses can add titles and curves
 * straight to MyPaneT. The x axis starts hidden, and each pane reveals it when given a label.
 */
using System.Data;
using System.Drawing;
using peldadex.Classes;
using ZedGraph;

namespace peldadex.Charting
{
    public abstract class ChartPanePrototype
    {
        protected DataTable _dataTableMaxRepetion = null;
        protected DataTable _dataTableSelectedRepetion = null;
        protected DataTable _dataTableStationValues = null;
        protected Color _fillColor;
        protected GraphPane _myPaneT = null;
        protected DataHolder _dataHolder = new DataHolder();

        public int C_REP_INDEX_MAXIMAL = 0; // Reference
        public int C_REP_INDEX_LINE = 1; // Line/Curve
        public int C_REP_INDEX_CURRENT = 2; // Point 
        // This index is used when displaying Data Tables via datagrid
        public int i_refRowNumber;
        /// <summary>
        /// Chooses whether subclasses plot against displacement or against time.
        /// </summary>
        public enum XAxisSwitch : int { Displacement = 1, Time = 2 }
        /// <summary>
        /// Supplies the colour of the selected repetition's curve in the force and power panes.
        /// </summary>
        protected ColorSymbolRotator _rotator = new ColorSymbolRotator();
        protected int _partialOffset = 1;
        protected int _rownumber = 0;
        protected double _load = 0;

        public ChartPanePrototype(int i_refRowNumberIn, int i_rownumber, 
            Color i_fillcolor, double i_maxX, double i_maxY, int i_partial_line,
            DataHolder i_dataholder, DataTable i_stationvalues, string i_xAxisLabel)

        {
            i_refRowNumber = i_refRowNumberIn;
            _rownumber = i_rownumber;
            _fillColor = i_fillcolor;
            _maxX = i_maxX;
            _maxY = i_maxY;
            _partialOffset = i_partial_line;
            _dataHolder = i_dataholder;
            _dataTableStationValues = i_stationvalues;
            // -1 means no reference was chosen, so the station's maximal repetition is used.
            if (i_refRowNumber == -1)
            {
                i_refRowNumber = StationHelper.GetIndexOfMaxRepetion(_dataTableStationValues);
            }
            // Both indexes address dataset tables by repetition, so each must be a valid table
            // position.
            _dataTableMaxRepetion = _dataHolder.DataHolderDataSet.Tables[i_refRowNumber];
            _dataTableSelectedRepetion = _dataHolder.DataHolderDataSet.Tables[i_rownumber];

            SetupChartPane(i_xAxisLabel);

        }

        /// <summary>
        /// Subclasses return a shallow MemberwiseClone, so a clone shares its GraphPane, tables and
        /// DataHolder with the original.
        /// </summary>
        public abstract ChartPanePrototype Clone();

        protected double _maxX = 0;
        protected double _maxY = 0;

        protected string _curveMaxTitle = "Maximal AVG Rep.";
        protected string _curveCurTitle = "Actual AVG Rep.";
        
        public void SetupChartPane(string i_xAxis)
        {
            // Size and title are provisional: the title is hidden below, subclasses set the y
            // title, and the master pane layout assigns the final size.
            _myPaneT = new GraphPane(new System.Drawing.Rectangle(0, 0, 300, 300), "Case #123", i_xAxis, "---------");
            _myPaneT.Fill.IsVisible = true;
            _myPaneT.Title.FontSpec = new FontSpec("Arial", 12, Color.DarkGray, false, false, false);
            _myPaneT.IsFontsScaled = false;
            _myPaneT.YAxis.Title.FontSpec.Size = 11;
            _myPaneT.XAxis.Title.FontSpec.Size = 11;
            _myPaneT.Chart.Fill = new Fill(Color.Transparent, Color.Transparent, 45);
            _myPaneT.BaseDimension = 3;
            _myPaneT.XAxis.Title.IsVisible = false;
            _myPaneT.XAxis.Scale.IsVisible = false;
            _myPaneT.Legend.IsVisible = false;
            _myPaneT.Border.IsVisible = false;
            _myPaneT.Title.IsVisible = false;
            _myPaneT.XAxis.MajorTic.IsOutside = false;
            _myPaneT.XAxis.MinorTic.IsOutside = false;
            _myPaneT.XAxis.MajorGrid.IsVisible = true;
            _myPaneT.XAxis.MinorGrid.IsVisible = false;
            _myPaneT.Margin.All = 0;
            // Reserves a fixed minimum space for the y and y2 axes, whatever the width of their
            // labels.
            _myPaneT.YAxis.MinSpace = 80;
            _myPaneT.Y2Axis.MinSpace = 20;
            // The topmost y label is dropped here; the trend pane turns it back on.
            _myPaneT.YAxis.Scale.IsSkipLastLabel = true;
        }

        public GraphPane MyPaneT
        {
            get
            {
                return _myPaneT;
            }
        }
    
    }
}
