using System;
using System.Data;
using ZedGraph;

namespace peldadex.Classes
{
    /// <summary>
    /// Holds one table of samples per repetition (DataHolderDataSet, in the order of the station's
    /// rows) and gives the curves drawn from them. A sample is the time in microseconds the bar
    /// took for one step of the unit's position sensor. The _in columns are in metres, seconds,
    /// m/s, N and W; the others are in the units chosen in the admin centre (Station.*UnitMlt).
    /// </summary>
    public class DataHolder
    {
        /// <summary>Travel of one step of the position sensor, in metres.</summary>
        public const double C_STEP_M = 0.01;
        private const double C_SAMPLE_S = 0.000001;
        private const double C_G = 9.80665;

        public static class ColumnName
        {
            public const string id = "id";
            public const string d = "d";
            public const string tsum = "tsum";
            public const string v_regres = "v_regres";
            public const string f_regres = "f_regres";
            public const string p_regres = "p_regres";
            public const string p = "p";
            public const string d_in = "d_in";
            public const string v_regres_in = "v_regres_in";
            public const string f_regres_in = "f_regres_in";
            public const string p_regres_in = "p_regres_in";
            public const string p_in = "p_in";
        }

        /// <summary>Displacement of the repetition last passed to CreateSourceTable, in metres.</summary>
        public static double maxDisplacement_m = 0;
        /// <summary>Highest force of the repetition last passed to CreateSourceTable, in N.</summary>
        public static double maxForce = 0;

        public DataSet DataHolderDataSet { get; } = new DataSet();

        /// <summary>
        /// Turns a repetition's '#'-separated step times into a table "REP(id-1)". Row 0 is the
        /// start (at rest); row i is the end of step i: d and tsum summed up, v = step / time,
        /// a from the change of v between two steps (the first step counts as steady),
        /// f = load * (a + g), p_regres = f * v and p = load * g * v (the power the unit reports).
        /// Zero times (padding, deduced repetitions) are skipped.
        /// </summary>
        public DataTable CreateSourceTable(string graphValues, double load, int id)
        {
            DataTable table = new DataTable("REP" + (id - 1));
            table.Columns.Add(ColumnName.id, typeof(int));
            foreach (string name in new[] { ColumnName.d, ColumnName.tsum, ColumnName.v_regres, ColumnName.f_regres, ColumnName.p_regres, ColumnName.p,
                ColumnName.d_in, ColumnName.v_regres_in, ColumnName.f_regres_in, ColumnName.p_regres_in, ColumnName.p_in })
                table.Columns.Add(name, typeof(double));

            double[] samples = StationHelper.ExtractFromString(graphValues);
            double d = 0, t = 0, v = 0, dt = 0;
            maxForce = load * C_G;
            AddRow(table, load, 0, 0, 0, 0);
            for (int i = 1; i < samples.Length; i++)
            {
                if (samples[i] <= 0)
                    continue;
                double dtNew = samples[i] * C_SAMPLE_S;
                double vNew = C_STEP_M / dtNew;
                double a = dt > 0 ? (vNew - v) / ((dt + dtNew) / 2) : 0;
                dt = dtNew;
                v = vNew;
                d += C_STEP_M;
                t += dt;
                maxForce = Math.Max(maxForce, AddRow(table, load, d, t, v, a));
            }
            maxDisplacement_m = d;
            return table;
        }

        private static double AddRow(DataTable table, double load, double d, double t, double v, double a)
        {
            double f = load * (a + C_G);
            DataRow row = table.NewRow();
            row[ColumnName.id] = table.Rows.Count;
            row[ColumnName.tsum] = t;
            row[ColumnName.d_in] = d;
            row[ColumnName.v_regres_in] = v;
            row[ColumnName.f_regres_in] = f;
            row[ColumnName.p_regres_in] = f * v;
            row[ColumnName.p_in] = load * C_G * v;
            ToUnits(row);
            table.Rows.Add(row);
            return f;
        }

        private static void ToUnits(DataRow row)
        {
            row[ColumnName.d] = (double)row[ColumnName.d_in] * Station.lenghtUnitMlt;
            row[ColumnName.v_regres] = (double)row[ColumnName.v_regres_in] * Station.velUnitMlt;
            row[ColumnName.f_regres] = (double)row[ColumnName.f_regres_in] * Station.forceUnitMlt;
            row[ColumnName.p_regres] = (double)row[ColumnName.p_regres_in] * Station.powerUnitMlt;
            row[ColumnName.p] = (double)row[ColumnName.p_in] * Station.powerUnitMlt;
        }

        /// <summary>
        /// Adds the table after the others. A name already used (repetition numbers restart in
        /// circuit training and after deletes) gets the next free number.
        /// </summary>
        public void AddToDataSet(DataTable table)
        {
            for (int n = DataHolderDataSet.Tables.Count; DataHolderDataSet.Tables.Contains(table.TableName); n++)
                table.TableName = "REP" + n;
            DataHolderDataSet.Tables.Add(table);
        }

        public void RemoveTables()
        {
            DataHolderDataSet.Tables.Clear();
        }

        /// <summary>Recomputes the display columns after the units changed.</summary>
        public void UpdateUnits()
        {
            foreach (DataTable table in DataHolderDataSet.Tables)
                foreach (DataRow row in table.Rows)
                    ToUnits(row);
        }

        public PointPairList VelocityXY(DataTable table, double load) { return Curve(table, ColumnName.d, ColumnName.v_regres); }
        public PointPairList VelocityTime(DataTable table, double load) { return Curve(table, ColumnName.tsum, ColumnName.v_regres); }
        public PointPairList ForceXY(DataTable table, double load) { return Curve(table, ColumnName.d, ColumnName.f_regres); }
        public PointPairList ForceTime(DataTable table, double load) { return Curve(table, ColumnName.tsum, ColumnName.f_regres); }
        public PointPairList PowerXY(DataTable table, double load) { return Curve(table, ColumnName.d, ColumnName.p_regres); }
        public PointPairList PowerTime(DataTable table, double load) { return Curve(table, ColumnName.tsum, ColumnName.p_regres); }

        private static PointPairList Curve(DataTable table, string x, string y)
        {
            PointPairList list = new PointPairList();
            foreach (DataRow row in table.Rows)
                list.Add((double)row[x], (double)row[y]);
            return list;
        }

        public static double GetMaxVelocity(DataTable table)
        {
            return Convert.ToDouble(table.Compute("Max(" + ColumnName.v_regres + ")", ""));
        }

        public static double GetColumnValue(DataTable table, int row, string column)
        {
            return (double)table.Rows[row][column];
        }
    }
}

namespace peldadex
{
    /// <summary>
    /// Indexes of the columns of a DataHolder table whose values scale with the load (f_regres,
    /// p_regres, p); the training report rescales them when the unit weighs in lbs.
    /// </summary>
    public enum EDataHolder { AVGForceArray = 4, PeakForceArray = 5, FilteredLoad = 6 }
}
