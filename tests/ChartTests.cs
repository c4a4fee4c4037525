using System;
using System.Data;
using System.Reflection;
using System.Runtime.Serialization;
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

        double a = 1 / 0.0075, g = 9.80665;
        Assert.Equal("REP4", t.TableName);
        Assert.Equal(4, t.Rows.Count);
        Assert.Equal(0.025, DataHolder.GetColumnValue(t, 3, DataHolder.ColumnName.tsum), 9);
        Assert.Equal(30, DataHolder.GetColumnValue(t, 3, DataHolder.ColumnName.d), 9);  // mm
        Assert.Equal(10 * g, DataHolder.GetColumnValue(t, 2, DataHolder.ColumnName.f_regres), 9);
        Assert.Equal(10 * g, DataHolder.GetColumnValue(t, 2, DataHolder.ColumnName.p_regres), 9);
        Assert.Equal(2, DataHolder.GetColumnValue(t, 3, DataHolder.ColumnName.v_regres), 9);
        Assert.Equal(10 * (a + g) * 2, DataHolder.GetColumnValue(t, 3, DataHolder.ColumnName.p_regres), 9);
        Assert.Equal(10 * (a + g), DataHolder.maxForce, 9);
        Assert.Equal(0.03, DataHolder.maxDisplacement_m, 9);
    }

    [Fact]
    public void TrendChart_FitsVelocityAgainstLoad_AndReferenceIsBestPowerRow()
    {
        DataHolder holder = new DataHolder();
        DataTable rows = new DataTable("dtLstvTable");
        rows.Columns.Add("N_LOAD_REP", typeof(int));
        rows.Columns.Add("N_AVERAGE_POWER", typeof(double));
        rows.Columns.Add("N_AVERAGE_VELOCITY", typeof(double));
        rows.Columns.Add("N_PERC_AVG_POWER_VEL", typeof(int));
        // v = 1.5 - 0.01 * load; the equal best powers go to the last of them.
        foreach (var r in new[] { new object[] { 40, 300.0, 1.1, 70 }, new object[] { 60, 420.0, 0.9, 100 }, new object[] { 80, 420.0, 0.7, 100 } })
        {
            holder.AddToDataSet(holder.CreateSourceTable("20000#10000#10000#", Convert.ToDouble(r[0]), 1));
            rows.Rows.Add(r);
        }
        Assert.Equal(new[] { "REP0", "REP1", "REP2" }, new[] { holder.DataHolderDataSet.Tables[0].TableName, holder.DataHolderDataSet.Tables[1].TableName, holder.DataHolderDataSet.Tables[2].TableName });

        using (ZedGraphControl zgc = new ZedGraphControl())
        {
            Chart chart = new Chart(zgc, holder, rows, -1, 0, 40);
            chart.DrawChart(ChartPanePrototype.XAxisSwitch.Displacement, 3, -1, 0, 80, 95, 30, "x", "load");

            Assert.Equal(2, chart.i_refRowNumberChart);
            Assert.Equal(-0.01, chart.slopeVelCurve, 6);
            Assert.Equal(1.5, chart.offsetVelCurve, 6);
            Assert.Equal(1.5, chart.offsetVelCurveRound, 9);
        }
    }

    [Fact]
    public void RecalculatePercentFromMax_PercentOfBestOrOfTarget_ZeroMaxGivesZero()
    {
        Station station = (Station)FormatterServices.GetUninitializedObject(typeof(Station));
        station.dsStationValues = new DataSet();
        DataTable t = station.dsStationValues.Tables.Add("dtLstvTable");
        t.Columns.Add("V", typeof(double));
        t.Columns.Add("P", typeof(double));
        t.Columns.Add("Z", typeof(double));
        t.Rows.Add(450.0, 0.0, 0.0);
        t.Rows.Add(600.0, 0.0, 0.0);
        t.Rows.Add(300.0, 0.0, 0.0);
        MethodInfo recalc = typeof(Station).GetMethod("RecalculatePercentFromMax", BindingFlags.Instance | BindingFlags.NonPublic);

        object[] args = { "Max(V)", "P", "V", 0, false, -1.0 };
        Assert.Equal(600.0, recalc.Invoke(station, args));
        Assert.Equal(1, args[3]);
        Assert.Equal(new[] { 75.0, 100.0, 50.0 }, new[] { (double)t.Rows[0]["P"], (double)t.Rows[1]["P"], (double)t.Rows[2]["P"] });

        recalc.Invoke(station, new object[] { "Max(V)", "P", "V", 0, true, 500.0 });
        Assert.Equal(120.0, (double)t.Rows[1]["P"]);

        t.Rows[0]["P"] = 5.0;
        recalc.Invoke(station, new object[] { "Max(Z)", "P", "Z", 0, false, -1.0 });
        Assert.Equal(0.0, (double)t.Rows[0]["P"]);
    }
}
