/*
 * A typed DataSet holding one table with thirteen string columns: a name, then six pairs of a rank
 * column and its value column. The table constructor adds the columns in the order of columnNames.
 * Overriding NewRowFromBuilder and GetRowType makes every row the table creates a
 * DataTableCompetitionRow, so NewDataTableCompetitionRow can cast what NewRow returns. The row
 * properties then read and write the same columns by name.
 */
using System.Data;

namespace Repository.Datasets
{
    /// <summary>
    /// Typed data set of the training report; holds the competition ranking table the report
    /// export fills.
    /// </summary>
    public class DataSetReportTraining : DataSet
    {
        public class DataTableCompetitionDataTable : DataTable
        {
            /// <summary>
            /// This order fixes the column indexes, and each value column follows its rank column.
            /// Every column is typed string, so ranks and values are stored as text.
            /// </summary>
            private static readonly string[] columnNames = {
                "Name", "MAX_AVGPower_Rank", "MAX_AVGPower", "MAX_AVGVelocity_Rank", "MAX_AVGVelocity",
                "MAXPeakPower_Rank", "MAXPeakPower", "MAXPeakVelocity_Rank", "MAXPeakVelocity",
                "MAXAvgPartialPowCalc_Rank", "MAXAvgPartialPowCalc", "MAXPeakForce_Rank", "MAXPeakForce" };

            public DataTableCompetitionDataTable() : base("DataTableCompetition")
            {
                foreach (string name in columnNames)
                    Columns.Add(name, typeof(string));
            }

            public DataTableCompetitionRow NewDataTableCompetitionRow()
            {
                // The cast holds because NewRowFromBuilder below builds every row as this type.
                return (DataTableCompetitionRow)NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new DataTableCompetitionRow(builder);
            }

            protected override System.Type GetRowType()
            {
                return typeof(DataTableCompetitionRow);
            }
        }

        public class DataTableCompetitionRow : DataRow
        {
            internal DataTableCompetitionRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// A new row's cells hold DBNull until they are set, and casting DBNull to string
            /// throws InvalidCastException, so a getter fails on any column left unset.
            /// </summary>
            public string Name { get { return (string)this["Name"]; } set { this["Name"] = value; } }
            public string MAX_AVGPower_Rank { get { return (string)this["MAX_AVGPower_Rank"]; } set { this["MAX_AVGPower_Rank"] = value; } }
            public string MAX_AVGPower { get { return (string)this["MAX_AVGPower"]; } set { this["MAX_AVGPower"] = value; } }
            public string MAX_AVGVelocity_Rank { get { return (string)this["MAX_AVGVelocity_Rank"]; } set { this["MAX_AVGVelocity_Rank"] = value; } }
            public string MAX_AVGVelocity { get { return (string)this["MAX_AVGVelocity"]; } set { this["MAX_AVGVelocity"] = value; } }
            public string MAXPeakPower_Rank { get { return (string)this["MAXPeakPower_Rank"]; } set { this["MAXPeakPower_Rank"] = value; } }
            public string MAXPeakPower { get { return (string)this["MAXPeakPower"]; } set { this["MAXPeakPower"] = value; } }
            public string MAXPeakVelocity_Rank { get { return (string)this["MAXPeakVelocity_Rank"]; } set { this["MAXPeakVelocity_Rank"] = value; } }
            public string MAXPeakVelocity { get { return (string)this["MAXPeakVelocity"]; } set { this["MAXPeakVelocity"] = value; } }
            public string MAXAvgPartialPowCalc_Rank { get { return (string)this["MAXAvgPartialPowCalc_Rank"]; } set { this["MAXAvgPartialPowCalc_Rank"] = value; } }
            public string MAXAvgPartialPowCalc { get { return (string)this["MAXAvgPartialPowCalc"]; } set { this["MAXAvgPartialPowCalc"] = value; } }
            public string MAXPeakForce_Rank { get { return (string)this["MAXPeakForce_Rank"]; } set { this["MAXPeakForce_Rank"] = value; } }
            public string MAXPeakForce { get { return (string)this["MAXPeakForce"]; } set { this["MAXPeakForce"] = value; } }
        }
    }
}
