// Stand-in for GALROTRA.Reports (the maker's report renderer host, not served by any registry and
// not rebuilt here). It renders nothing: RenderReport keeps the report it is given, and
// ExportAsXLS writes every parameter and every row of every data set into an .xls file in
// SpreadsheetML 2003 XML (one worksheet for the parameters, one per data table), which Excel and
// LibreOffice open.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using System.Xml;

namespace GALROTRA.Reports
{
    public enum Report
    {
        TrainingReport
    }

    public interface IReport
    {
        /// <summary>The report's parameters by name.</summary>
        NameValueCollection ParameterCollection { get; }
        List<DataSet> DataSourceCollection { get; }
    }

    public class Setup
    {
        public IReport GetReport(Report report)
        {
            return new ReportDefinition();
        }

        private class ReportDefinition : IReport
        {
            public NameValueCollection ParameterCollection { get; } = new NameValueCollection();
            public List<DataSet> DataSourceCollection { get; } = new List<DataSet>();
        }
    }
}

namespace GALROTRA.Reports.Controls
{
    public class ControlReports : Control
    {
        private IReport report;

        /// <summary>Raised after RenderReport has returned when the control has a handle, else within it.</summary>
        public event EventHandler OnRenderingComplete;

        public void RenderReport(IReport report)
        {
            this.report = report;
            if (IsHandleCreated)
                BeginInvoke(new MethodInvoker(RaiseRenderingComplete));
            else
                RaiseRenderingComplete();
        }

        private void RaiseRenderingComplete()
        {
            OnRenderingComplete?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Writes the rendered report to pathWithoutExt + ".xls" and returns that path.</summary>
        public string ExportAsXLS(string pathWithoutExt)
        {
            string fileName = pathWithoutExt + ".xls";
            var settings = new XmlWriterSettings { Indent = true };
            using (XmlWriter w = XmlWriter.Create(fileName, settings))
            {
                const string ss = "urn:schemas-microsoft-com:office:spreadsheet";
                w.WriteProcessingInstruction("mso-application", "progid=\"Excel.Sheet\"");
                w.WriteStartElement("Workbook", ss);
                w.WriteAttributeString("xmlns", "ss", null, ss);

                var sheetNames = new HashSet<string>();
                BeginSheet(w, "Parameters", sheetNames);
                foreach (string name in report.ParameterCollection.AllKeys)
                    WriteRow(w, new object[] { name, report.ParameterCollection[name] });
                EndSheet(w);

                foreach (DataSet dataSet in report.DataSourceCollection)
                    foreach (DataTable table in dataSet.Tables)
                    {
                        BeginSheet(w, table.TableName, sheetNames);
                        var header = new object[table.Columns.Count];
                        for (int i = 0; i < header.Length; i++)
                            header[i] = table.Columns[i].ColumnName;
                        WriteRow(w, header);
                        foreach (DataRow row in table.Rows)
                            WriteRow(w, row.ItemArray);
                        EndSheet(w);
                    }
                w.WriteEndElement();
            }
            return fileName;
        }

        // Worksheet names are at most 31 characters and unique in a workbook.
        private static void BeginSheet(XmlWriter w, string name, HashSet<string> used)
        {
            if (name.Length > 31) name = name.Substring(0, 31);
            for (int i = 2; !used.Add(name); i++)
                name = name.Substring(0, Math.Min(name.Length, 28)) + "_" + i;
            w.WriteStartElement("Worksheet");
            w.WriteAttributeString("ss", "Name", null, name);
            w.WriteStartElement("Table");
        }

        private static void EndSheet(XmlWriter w)
        {
            w.WriteEndElement();
            w.WriteEndElement();
        }

        private static void WriteRow(XmlWriter w, object[] values)
        {
            w.WriteStartElement("Row");
            foreach (object value in values)
            {
                w.WriteStartElement("Cell");
                w.WriteStartElement("Data");
                bool number = value is IConvertible && Type.GetTypeCode(value.GetType()) >= TypeCode.SByte
                    && Type.GetTypeCode(value.GetType()) <= TypeCode.Decimal
                    && !double.IsNaN(Convert.ToDouble(value)) && !double.IsInfinity(Convert.ToDouble(value));
                w.WriteAttributeString("ss", "Type", null, number ? "Number" : "String");
                w.WriteString(number ? Convert.ToString(value, CultureInfo.InvariantCulture) : Convert.ToString(value));
                w.WriteEndElement();
                w.WriteEndElement();
            }
            w.WriteEndElement();
        }
    }
}
