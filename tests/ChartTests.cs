/*
 * Checks the charting path from raw step times to plotted results. DataHolder.CreateSourceTable
 * turns a string of #-ended step times into a table of per-step time, displacement, velocity,
 * force and power, and records static maxima. Chart fits velocity against load over the rep rows
 * and picks the best-power row as its reference. The station test feeds reps through AddRep and
 * checks percentages, the reference checkbox and Modify Load. Worked numbers in the asserts are
 * traced in the comments.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using GALROTRA.Beast.Protocol;
using GALROTRA.Beast.Protocol.Events.Tiger;
using GALROTRA.Beast.Protocol.Messages.Tiger;
using peldadex;
using peldadex.Charting;
using peldadex.Classes;
using Xunit;
using ZedGraph;
using Chart = peldadex.Charting.Chart;

public class ChartTests
{
    [Fact]
    public void CreateSourceTable_StepTimesGiveVelocityForceAndPower()
    {
        // 10 kg; steps of 10 mm in 10 ms, 10 ms, 5 ms: 1 m/s, 1 m/s, then 2 m/s after
        // a = (2 - 1) / 0.0075 s.
        DataTable t = new DataHolder().CreateSourceTable("10000#10000#5000#", 10, 5);

        // g is standard gravity, and a is the acceleration from the comment above.
        double a = 1 / 0.0075, g = 9.80665;
        Assert.Equal("REP4", t.TableName);
        Assert.Equal(4, t.Rows.Count);
        // Elapsed time sums 10 + 10 + 5 ms = 0.025 s, and displacement adds three 10 mm steps for
        // 30 mm, which is 0.03 m in maxDisplacement_m.
        Assert.Equal(0.025, DataHolder.GetColumnValue(t, 3, DataHolder.ColumnName.tsum), 9);
        Assert.Equal(30, DataHolder.GetColumnValue(t, 3, DataHolder.ColumnName.d), 9);  // mm
        // Row 2 keeps 1 m/s, so there is no acceleration: force is weight alone, 10 × g, and power
        // is that force times 1 m/s.
        Assert.Equal(10 * g, DataHolder.GetColumnValue(t, 2, DataHolder.ColumnName.f_regres), 9);
        Assert.Equal(10 * g, DataHolder.GetColumnValue(t, 2, DataHolder.ColumnName.p_regres), 9);
        Assert.Equal(2, DataHolder.GetColumnValue(t, 3, DataHolder.ColumnName.v_regres), 9);
        // Row 3 adds a to g, and its power is that force times the new 2 m/s.
        Assert.Equal(10 * (a + g) * 2, DataHolder.GetColumnValue(t, 3, DataHolder.ColumnName.p_regres), 9);
        // The maxima are static, so they hold the values from the last CreateSourceTable call;
        // this table's largest force is row 3's.
        Assert.Equal(10 * (a + g), DataHolder.maxForce, 9);
        Assert.Equal(0.03, DataHolder.maxDisplacement_m, 9);
    }

    [Fact]
    public void TrendChart_FitsVelocityAgainstLoad_AndReferenceIsBestPowerRow()
    {
        DataHolder holder = new DataHolder();
        // A hand-built rep table with the columns that Chart reads from the station's dtLstvTable.
        DataTable rows = new DataTable("dtLstvTable");
        rows.Columns.Add("N_LOAD_REP", typeof(int));
        rows.Columns.Add("N_AVERAGE_POWER", typeof(double));
        rows.Columns.Add("N_AVERAGE_VELOCITY", typeof(double));
        rows.Columns.Add("N_PERC_AVG_POWER_VEL", typeof(int));
        // v = 1.5 - 0.01 * load; the equal best powers go to the last of them.
        foreach (var r in new[] { new object[] { 40, 300.0, 1.1, 70 }, new object[] { 60, 420.0, 0.9, 100 }, new object[] { 80, 420.0, 0.7, 100 } })
        {
            // Every rep uses the same step times with its own load. AddToDataSet names the tables
            // REP0 to REP2 in the order they are added, whatever the last argument was.
            holder.AddToDataSet(holder.CreateSourceTable("20000#10000#10000#", Convert.ToDouble(r[0]), 1));
            rows.Rows.Add(r);
        }
        Assert.Equal(new[] { "REP0", "REP1", "REP2" }, new[] { holder.DataHolderDataSet.Tables[0].TableName, holder.DataHolderDataSet.Tables[1].TableName, holder.DataHolderDataSet.Tables[2].TableName });

        using (ZedGraphControl zgc = new ZedGraphControl())
        {
            Chart chart = new Chart(zgc, holder, rows, -1, 0, 40);
            chart.DrawChart(ChartPanePrototype.XAxisSwitch.Displacement, 3, -1, 0, 80, 95, 30, "x", "load");

            // Rows 1 and 2 share the best power of 420, and the reference goes to the later one,
            // index 2.
            Assert.Equal(2, chart.i_refRowNumberChart);
            // Velocity falls 0.2 for every 20 kg: 1.1 − 0.7 = 0.4 over 40 kg gives −0.01, and 1.1
            // + 0.01 × 40 gives the 1.5 offset.
            Assert.Equal(-0.01, chart.slopeVelCurve, 6);
            Assert.Equal(1.5, chart.offsetVelCurve, 6);
            Assert.Equal(1.5, chart.offsetVelCurveRound, 9);

            // The partial line's nearest sample at 90 % is the last one.
            chart.DrawChart(ChartPanePrototype.XAxisSwitch.Displacement, 0, -1, 0, 80, 95, 90, "x", "load");
        }

        var pane = new GraphPane();
        // The text object is added as the pane's first graph object, carrying the given colour and
        // alignment.
        ChartHelper.AddTextToChart(pane, "t", 1, 1, 10, Color.Red, false, AlignH.Center, AlignV.Top);
        var text = (TextObj)pane.GraphObjList[0];
        Assert.Equal(new object[] { Color.Red, AlignH.Center, AlignV.Top }, new object[] { text.FontSpec.FontColor, text.Location.AlignH, text.Location.AlignV });
    }

    /// <summary>Modify Load with its dialog answered: the new load, for the selected rep or all.</summary>
    private static void ModifyLoad(Station st, int load, bool allReps)
    {
        using (var timer = new Timer { Interval = 50 })
        {
            // Fills the dialog once it shows. Setting DialogResult on a modal form closes it, so
            // the menu handler can go on with the values entered.
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                    if (f.Modal && f is peldadex.Forms.FormModifyLoad)
                    {
                        AdminCenterTests.Field<NumericUpDown>(f, "nudNewLoad").Value = load;
                        ((peldadex.Forms.FormModifyLoad)f).chbAllReps.Checked = allReps;
                        f.DialogResult = DialogResult.OK;
                        break;
                    }
            };
            timer.Start();
            CompetitionTests.Call(st, "modifyLoadToolStripMenuItem_Click", st, EventArgs.Empty);
        }
    }

    [Fact]
    public void Reps_TakePercentOfTheBest_AndTheBestPowerRowIsTheChartsReference()
    {
        Station station = ProgramFixture.Station;
        try
        {
            ProgramFixture.Ui(() =>
            {
                // Earlier reps are cleared so that rows 0 to 2 belong to this test.
                station.DeleteReps(false, true);
                int order = 0;
                foreach (int[] r in new[] { new[] { 450, 90 }, new[] { 600, 80 }, new[] { 300, 40 } })
                {
                    var samples = new List<TigerExerciseDataDetailResponse>();
                    foreach (int time in new[] { 20000, 10000, 8000, 10000, 20000 })
                        samples.Add(new TigerExerciseDataDetailResponse(new RawMessage(new byte[] { 0x23, 6, 0, (byte)time, (byte)(time >> 8), 0, 0, 0x2A })));
                    // order++ numbers the reps 0, 1, 2, and r[0] is the average power, as the last
                    // assert shows.
                    station.AddRep(new BufferRepetionsReadEventArgs(order++, r[0], r[1], 900, 150, 500, 50, 60, 700, samples), true);
                }
            });

            DataRowCollection rows = station.dsStationValues.Tables["dtLstvTable"].Rows;
            // Each percentage is measured against the best power of 600: 450 gives 75, 600 gives
            // 100 and 300 gives 50.
            Assert.Equal(new[] { 75.0, 100.0, 50.0 }, ProgramFixture.Ui(() => new[] {
                Convert.ToDouble(rows[0]["N_PERC_AVG_POWER_VEL"]), Convert.ToDouble(rows[1]["N_PERC_AVG_POWER_VEL"]), Convert.ToDouble(rows[2]["N_PERC_AVG_POWER_VEL"]) }));
            // The best row is selected and checked as the reference; another selection keeps it.
            ProgramFixture.Ui(() => station.XPtabulka.TableModel.SelectRow(2));
            // Selecting row 2 does not move the reference checkmark off row 1, the best-power row.
            Assert.True(ProgramFixture.Ui(() => station.XPtabulka.TableModel.Rows[1].Cells[0].Checked
                && !station.XPtabulka.TableModel.Rows[2].Cells[0].Checked));

            // Modify Load scales each rep from its own load: the first rep to 120 kg, then all to 60 kg.
            ProgramFixture.Ui(() =>
            {
                station.XPtabulka.TableModel.SelectRow(0);
                ModifyLoad(station, 120, false);
                station.XPtabulka.TableModel.SelectRow(1);
                ModifyLoad(station, 60, true);
            });
            // After both load changes, the stored input powers still read 450 and 600.
            Assert.Equal(new[] { 450.0, 600.0 }, ProgramFixture.Ui(() => new[] {
                Convert.ToDouble(rows[0]["N_AVERAGE_POWER_IN"]), Convert.ToDouble(rows[1]["N_AVERAGE_POWER_IN"]) }));
        }
        finally
        {
            // The reps are removed even when an assert fails, so later tests start with an empty
            // table.
            ProgramFixture.Ui(() => station.DeleteReps(false, true));
        }
    }
}
