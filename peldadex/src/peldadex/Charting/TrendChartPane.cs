/*
 * Plots the station's load profile. Every repetition row is reduced to one point per distinct
 * load, holding the highest average power and the highest average velocity seen at that load, and
 * the points are sorted by load. Power goes on the right axis and velocity on the left. With more
 * than two loads, a least-squares line of velocity over load runs out to where it reaches zero,
 * and its slope and offset go back to the caller through ref parameters.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using peldadex.Classes;
using ZedGraph;


namespace peldadex.Charting
{
    class TrendChartPane : ChartPanePrototype
    {
        /// <summary>
        /// Holds one entry per distinct load; AddMassPoint fills it and it is sorted afterwards.
        /// </summary>
        private List<SMassPoint> massPointList = new List<SMassPoint>();

        public TrendChartPane(XAxisSwitch i_switch, int i_refRowNumber, int i_rownumber,
            Color i_fillcolor, double i_maxX, double i_maxY, int i_partialoffset,
            DataHolder i_dataholder, DataTable i_stationvalues, string i_xAxis, ref double slopeVelCurve, ref double offsetVelCurve)

            : base(i_refRowNumber, i_rownumber, i_fillcolor, i_maxX, i_maxY, i_partialoffset, 
            i_dataholder, i_stationvalues, i_xAxis)
        {
            _myPaneT.YAxis.Title.Text = Program.GetLngString(LanguageForm.VELOCITY_LINE) + " "+Station.velUnitStr;
            _myPaneT.Y2Axis.Title.Text = Program.GetLngString(LanguageForm.POWER_LINE) + " "+Station.powerUnitStr;

            _myPaneT.Y2Axis.Title.FontSpec.Size = 11;
            _myPaneT.Y2Axis.IsVisible = true;
            _myPaneT.Y2Axis.Color = Color.Black;
            _myPaneT.Y2Axis.IsAxisSegmentVisible = true;
            _myPaneT.Y2Axis.Scale.IsVisible = true;
            _myPaneT.Margin.Top = 10;
            _myPaneT.Margin.Right = 50;

            _myPaneT.YAxis.Scale.IsSkipLastLabel = false;
            // The red y axis matches the red velocity points and line, and the black y2 axis
            // matches the power curve.
            _myPaneT.YAxis.Color = Color.Red;
            _myPaneT.YAxis.IsAxisSegmentVisible = true;

            _myPaneT.Border.IsVisible = false;

            _myPaneT.XAxis.Title.IsVisible = false;
            _myPaneT.XAxis.Scale.IsVisible = false;
            if (i_xAxis.Length > 0)
            {
                _myPaneT.XAxis.Title.IsVisible = true;
                _myPaneT.XAxis.Scale.IsVisible = true;
            }
            _myPaneT.Margin.Bottom = 0; 

            PointPairList plPowerAvg = null;
            PointPairList plVelocityMax = null;
            PointPairList plModel = null;
            massPointList.Clear();

            // Each value is parsed from its string form using the current culture's number format.
            for (int i = 0; i < i_stationvalues.Rows.Count; i++)
            {
                double load = double.Parse(i_stationvalues.Rows[i]["N_LOAD_REP"].ToString());
                double power = double.Parse(i_stationvalues.Rows[i]["N_AVERAGE_POWER"].ToString());
                double velocity = double.Parse(i_stationvalues.Rows[i]["N_AVERAGE_VELOCITY"].ToString());

                AddMassPoint(load, power, velocity);
            }
            // sort MassPointList by mass (ascending)
            massPointList.Sort(Sorter);
            // list for curve fit
            List<PointF> pointFList = new List<PointF>();

           
            // create plps for chart
            plPowerAvg = new PointPairList();
            plVelocityMax = new PointPairList();
            plModel = new PointPairList();
            

            for (int i = 0; i < massPointList.Count; i++)
            {
                SMassPoint massPointLocal = massPointList[i];

                pointFList.Add(new PointF((float)massPointLocal.mass, (float)massPointLocal.velocityMax));

                plPowerAvg.Add(massPointLocal.mass, massPointLocal.powerMax);
                plVelocityMax.Add(massPointLocal.mass, massPointLocal.velocityMax); 
            }

            // Needs at least one row: an empty station table leaves the list empty, and indexing
            // [0] throws ArgumentOutOfRangeException.
            double xStart = massPointList[0].mass;
            double xEndReal = massPointList[massPointList.Count - 1].mass;
            double xEndLine = 2 * xEndReal; // initial value, possibly overwritten after regression
            // With loads from 20 to 60, the line would end at 120 and the axis at 180.
            double xEndAxis = 3 * xEndReal;
            double yAtXStart = massPointList[0].velocityMax;
            // Both ends start at the first point's velocity, so without a fit the model is a flat
            // line from the lowest load to twice the highest.
            double yAtXEnd = massPointList[0].velocityMax;

            slopeVelCurve = 0; // initial value, overwritten if more than two points available
            offsetVelCurve = yAtXStart; // initial value, overwritten if more than two points available
            // The fit runs only with three or more distinct loads; coef[0] is the offset and
            // coef[1] the slope of velocity over load.
            if (massPointList.Count > 2)
            {
                List<double> coef = CurveFunctions.FindPolynomialLeastSquaresFit(pointFList, 1);
                slopeVelCurve = coef[1];
                offsetVelCurve = coef[0];

                // The fitted line is drawn from load zero rather than from the lowest measured
                // load.
                xStart = 0;
                if (!(coef[1] == 0))
                {
                    // Both expressions give the load at which the fitted velocity reaches zero.
                    double xAtYMax = (0-coef[0]) / coef[1];
                    double xAtYZero = -coef[0] / coef[1];
                    // Used only if that load lies above the highest load and below three times it.
                    // For velocity 1.2 − 0.01·load with loads 20 to 60, the zero point is 120, so
                    // the line and axis both end at 120 with velocity 0. A rising line gives a
                    // negative intercept and keeps the defaults.
                    if (xAtYZero < xEndAxis && xAtYMax > xEndReal)
                    {
                        xEndLine = xAtYMax;
                        xEndAxis = xAtYZero;
                    }
                }
                // Both ends are taken on the fitted line; a zero slope leaves it flat out to twice
                // the highest load.
                yAtXStart = CurveFunctions.F(coef, xStart);
                yAtXEnd = CurveFunctions.F(coef, xEndLine);
            }
            plModel.Add(xStart, yAtXStart);
            plModel.Add(xEndLine, yAtXEnd);

            LineItem avgPower = _myPaneT.AddCurve("Power", plPowerAvg, Color.Black, SymbolType.Circle);
            avgPower.Symbol.Size = 6;
            avgPower.Line.Width = 2;
            avgPower.IsY2Axis = true;

            avgPower.Label.IsVisible = false;
            avgPower.Tag = this.i_refRowNumber;

            LineItem velocityCurve = _myPaneT.AddCurve(Program.GetLngString(LanguageForm.VELOCITY_LINE), plVelocityMax, Color.Red, SymbolType.Circle);
            velocityCurve.Symbol.Size = 6;
            velocityCurve.Line.Width = 2;
            // Velocity is shown as points only, and the red regression line is drawn through them.
            velocityCurve.Line.IsVisible = false;
            LineItem model = null;

            model = _myPaneT.AddCurve("VelocityRegres", plModel, System.Drawing.Color.Red);
            model.Line.Width = 2;

            // All axes start at zero, and the x axis extends to the end chosen above.
            _myPaneT.XAxis.Scale.Min = 0;
            _myPaneT.XAxis.Scale.Max = xEndAxis;
            _myPaneT.YAxis.Scale.Min = 0;
            _myPaneT.Y2Axis.Scale.Min = 0;
        }

        /// <summary>
        /// Ascending comparison on load; because AddMassPoint merges equal loads, no two entries
        /// compare equal.
        /// </summary>
        public static int Sorter(SMassPoint massPoint1, SMassPoint massPoint2)
        {
            if(massPoint1.mass > massPoint2.mass){
                return 1;
            }else if(massPoint1.mass<massPoint2.mass){
                return -1;
            } 
            return 0;
            
        }


        /// <summary>
        /// Adds a point to the existing list
        /// </summary>
        /// <param name="load">The effortless load</param>
        /// <param name="power">The power</param>
        /// <param name="velocity">The velocity</param>
        public void AddMassPoint(double load, double power, double velocity)
        {
            // Loads are matched by exact double equality, and the power and velocity maxima are
            // kept independently. For example, rows at load 40 with power 300, velocity 0.9 and
            // power 350, velocity 0.8 merge into one point at 40 with power 350 and velocity 0.9.
            bool bNewMass = true;

            // See if we can put this point where there is one with the same mass
            for (int i = 0; i < massPointList.Count; i++)
            {
                if (massPointList[i].mass == load)
                {
                    // this point must be merged
                    SMassPoint msp = massPointList[i];
                    if (power > msp.powerMax)
                    {
                        msp.powerMax = power; // update max value
                    }
                    if (velocity > msp.velocityMax)
                    {
                        msp.velocityMax = velocity;
                    }

                    massPointList[i] = msp;
                    bNewMass = false;
                }
            }

            if (bNewMass)
            {
                // not found behind an existing data point, so create a new one
                SMassPoint massPoint;

                massPoint = new SMassPoint();
                massPoint.mass = load;
                massPoint.powerMax = power;
                massPoint.velocityMax = velocity;
                massPointList.Add(massPoint);
            }
        }

        /// <summary>
        /// Shallow copy, so the mass point list is shared with the original.
        /// </summary>
        public override ChartPanePrototype Clone()
        {
            return (ChartPanePrototype)this.MemberwiseClone();
        }
    }
}
