/*
 * Builds a single ZedGraph pane for plotting force on the Station control, then appends force
 * samples to the shared forcePoints list and repaints the chart only every eleventh sample.
 * PlotForce checks the pane for null before drawing. The VBT checkbox handler swaps which limit
 * controls are visible. Both it and the target-velocity handler rebuild the XP table with
 * FillXPTable.
 */
using System;
using System.Windows.Forms;
using ZedGraph;

namespace peldadex
{
    public partial class Station : UserControl
        {
        public void InitForceGraph ()
            {
            ZedGraph.MasterPane masterPane = new ZedGraph.MasterPane ();
            zgcOneGraph.MasterPane = masterPane;
            zgcOneGraph.CreateGraphics ().Dispose ();

            // The pane is sized to the control's bounds at the time this runs. Its title "gg" and
            // the X-axis title are hidden further down.
            zgcOneGraph.GraphPane = new ZedGraph.GraphPane (
                new System.Drawing.Rectangle ( 0, 0,
                    zgcOneGraph.Bounds.Width, zgcOneGraph.Bounds.Height ), "gg", "x", "y" );
            ZedGraph.GraphPane myPane = zgcOneGraph.GraphPane;

            // Вывести/скрыть заливку нашего элемента
            myPane.Fill.IsVisible = true;
            myPane.Title.FontSpec = new ZedGraph.FontSpec ( "Arial", 12, System.Drawing.Color.DarkGray,
                false, false, false );

            // With font scaling off, the 12-point title and 11-point axis titles keep their set
            // sizes whatever the pane size.
            myPane.IsFontsScaled = false;
            myPane.YAxis.Title.FontSpec.Size = 11;
            myPane.XAxis.Title.FontSpec.Size = 11;

            myPane.Chart.Fill = new ZedGraph.Fill ( System.Drawing.Color.Transparent,
                    System.Drawing.Color.Transparent, 45.0f );

            myPane.BaseDimension = 3.0f;
            myPane.XAxis.Title.IsVisible = false;

            myPane.XAxis.Scale.IsVisible = false;

            myPane.Legend.IsVisible = false;
            myPane.Border.IsVisible = false;
            myPane.Title.IsVisible = false;
            myPane.XAxis.MajorTic.IsOutside = false;
            myPane.XAxis.MinorTic.IsOutside = false;
            myPane.XAxis.MajorGrid.IsVisible = true;
            myPane.XAxis.MinorGrid.IsVisible = false;
            myPane.Margin.All = 0;

            // With all margins at zero, this minimum width is what keeps room for the Y-axis
            // labels.
            myPane.YAxis.MinSpace = 80f;
            myPane.Y2Axis.MinSpace = 20f;
            }

        private void PlotForce ( float value )
            {
            // The X value is the count before adding, so samples plot at X = 0, 1, 2, ... in
            // arrival order.
            forcePoints.Add ( forcePoints.Count, value );
            plotCounter++;
            // Starting from 0, calls 1 to 10 raise the counter to 10, and the 11th makes it 11,
            // which triggers a redraw and a reset. While the pane is null the counter keeps
            // rising, so drawing happens on the first call after a pane exists.
            if ( plotCounter > 10 && zgcOneGraph.GraphPane != null )
                {
                plotCounter = 0;
                LineItem myPoint = zgcOneGraph.GraphPane.AddCurve ( "", forcePoints,
                            System.Drawing.Color.Black, SymbolType.Diamond );
                // AxisChange refits the scale ranges to the data, and Invalidate then schedules
                // the repaint.
                zgcOneGraph.AxisChange ();
                zgcOneGraph.Invalidate ();
                }
            }
        private void chbVBT_CheckedChanged ( object sender, EventArgs e )
            {
            // VBT mode forces average-velocity selection and shows the VBT up/down and
            // target-velocity inputs instead of the audio limits. The target-velocity +/- labels
            // are enabled rather than shown.
            if ( chbVBT.Checked ) {
                rbAvgVelocity.Checked = true;
                rbLedAction ();
                lAudioMaxSub.Visible = nudAudioMax.Visible = lAudioMaxAdd.Visible =
                    lAudioMinSub.Visible = nudAudioMin.Visible = lAudioMinAdd.Visible = false;
                lVBTUpSub.Visible = nudVBTUp.Visible = lVBTUpAdd.Visible =
                    lVBTDownSub.Visible = nudVBTDown.Visible = lVBTDownAdd.Visible =
                    nudTargetVel.Visible = lTargetVelSub.Enabled = lTargetVelAdd.Enabled = true;
                }
            else {
                lAudioMaxSub.Visible = nudAudioMax.Visible = lAudioMaxAdd.Visible =
                    lAudioMinSub.Visible = nudAudioMin.Visible = lAudioMinAdd.Visible = true;
                lVBTUpSub.Visible = nudVBTUp.Visible = lVBTUpAdd.Visible =
                    lVBTDownSub.Visible = nudVBTDown.Visible = lVBTDownAdd.Visible =
                    nudTargetVel.Visible = lTargetVelSub.Enabled = lTargetVelAdd.Enabled = false;
                }
            // This runs in both branches, so the table always matches the current mode.
            FillXPTable ();
            }

        private void nudTargetVel_ValueChanged ( object sender, EventArgs e )
            {
            FillXPTable ();
            }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose ( bool disposing )
            {
            // The components container is only released on explicit disposal, not from the
            // finalizer path.
            if ( disposing && ( components != null ) )
                {
                components.Dispose ();
                }
            base.Dispose ( disposing );
            }
        }
    }
