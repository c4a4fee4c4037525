/*
 * Checks the four ways Station writes repetitions to a file: the report, the CSV export, and the
 * two table context-menu exports. Export clears the store, fills the table with three repetitions
 * of known power, and queues the chosen export on the main form. It then polls, answering dialogs,
 * until a file matching the pattern exists and the splash form is hidden. Each test then reads
 * that file and checks its layout and values.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GALROTRA.Beast.Protocol;
using GALROTRA.Beast.Protocol.Events.Tiger;
using GALROTRA.Beast.Protocol.Messages.Tiger;
using peldadex;
using Xunit;

/// <summary>REPORT, EXPORT and the table's two context-menu CSV exports, through Station's own code.</summary>
public class ExportTests
{
    // Average power of each repetition added below (W); every one is a value of its own.
    private static readonly int[] powers = { 384, 445, 396 };

    [Fact]
    public void Report_WritesTraineeAndEveryRepetition()
    {
        // The report is plain text with markup, so it is read as a string.
        string xls = Export(() => ProgramFixture.Station.ExportReport(), "*.xls");

        Assert.StartsWith(Config.C_DATA_REPORTS_PATH, xls);

        string text = File.ReadAllText(xls);
        Assert.Contains("Eva Test", text);
        Assert.Contains("Bench press", text);
        // The load passed in Repetition is 40, so the report must show it with its unit.
        Assert.Contains("40[kg]", text);
        foreach (int power in powers)
            Assert.Contains(">" + power + "<", text);
    }

    [Fact]
    public void ExportCsv_HeaderMatchesOneRowPerRepetition()
    {
        string csv = Export(() => ProgramFixture.Station.ExportCSVClick(), "*.csv");

        Assert.StartsWith(Config.C_DATA_REPORTS_PATH, csv);

        // The first six lines come before the table and are skipped. What remains must be a header
        // and three rows.
        string[] lines = File.ReadAllLines(csv).Skip(6).ToArray();
        AssertTable(lines);
        // The row for the second repetition is lines[2], so it must hold 445 in one of its fields.
        Assert.Contains(powers[1].ToString(), lines[2].Split(','));
    }

    [Fact]
    public void SummaryCsv_HeaderMatchesOneRowPerRepetition()
    {
        string csv = Export(() => ContextMenu("tsmiExportToCSV_Click"), "Summary Data*.csv");

        string[] lines = File.ReadAllLines(csv);
        AssertTable(lines);
        // Here the position is fixed: the third field of the second data row is its average power.
        Assert.Equal(powers[1].ToString(), lines[2].Split(',')[2]);
    }

    [Fact]
    public void RawCsv_HeaderMatchesRowsOfEveryRepetition()
    {
        string csv = Export(() => ContextMenu("tsmiExportRawDataToCSV_Click"), "Raw Data*.csv");

        string[] lines = File.ReadAllLines(csv);
        // The header sets the field count that every raw sample row must match.
        int fields = lines[0].Split(',').Length;
        Assert.All(lines, line => Assert.Equal(fields, line.Split(',').Length));
        // Distinct keeps first-seen order, so the rows must be grouped by repetition number in the
        // order 1, 2, 3.
        Assert.Equal(new[] { "1", "2", "3" }, lines.Skip(1).Select(l => l.Split(',')[0]).Distinct().ToArray());
    }

    private static void AssertTable(string[] lines)
    {
        // For three powers this is four lines: one header and three rows.
        Assert.Equal(1 + powers.Length, lines.Length);
        // Fields are counted by splitting on commas, so a field with a comma inside would break
        // the count.
        Assert.All(lines, line => Assert.Equal(lines[0].Split(',').Length, line.Split(',').Length));
    }

    /// <summary>
    /// Puts three repetitions into the table as MainForm.AddRep_Click does, runs the export,
    /// answers its save dialog and message boxes, and returns the file it wrote.
    /// </summary>
    private static string Export(Action export, string pattern)
    {
        // The folder path is read through the fixture before any file is touched.
        string folder = ProgramFixture.Ui(() => Config.C_DATA_STORE_PATH);
        // The program's first run makes the store folder; without it the save dialog opens elsewhere.
        Directory.CreateDirectory(folder);
        // Files left by earlier runs are removed, so the file found below can only be the one this
        // export wrote.
        foreach (string old in Directory.GetFiles(folder, pattern, SearchOption.AllDirectories))
            File.Delete(old);
        ProgramFixture.Ui(() =>
        {
            Station station = ProgramFixture.Station;
            // Old repetitions are cleared so that the table holds exactly the three added below.
            station.DeleteReps(false, true);
            // A new sport name per call gives each export its own folder name.
            station.cmbSportText = "E" + Guid.NewGuid().ToString("N");
            station.cmbTraineeText = "Eva Test";
            station.cmbExcersiseText = "Bench press";
            for (int i = 0; i < powers.Length; i++)
                station.AddRep(Repetition(i, powers[i]), true);
        });
        try
        {
            // BeginInvoke queues the export instead of running it at once. This leaves this thread
            // free to answer the modal dialogs the export opens.
            ProgramFixture.Ui(() => ProgramFixture.Form.BeginInvoke(export));
            string file = null;
            // The loop waits up to 30000 ms. A file alone is not enough: the splash form must also
            // be hidden, so the write has finished.
            Assert.True(ProgramFixture.WaitUntil(() =>
            {
                AnswerDialogs();
                file = Directory.GetFiles(folder, pattern, SearchOption.AllDirectories).FirstOrDefault();
                return file != null && !ProgramFixture.Form.splashGenerateForm.Visible;
            }, 30000));
            // One more pass closes any message box shown after the file was written.
            ProgramFixture.Ui(AnswerDialogs);
            return file;
        }
        finally
        {
            // This runs even when a wait or an assertion fails, so the shared Station is always
            // left empty.
            ProgramFixture.Ui(() => ProgramFixture.Station.DeleteReps(false, true));
        }
    }

    // Closes message boxes and saves from a save dialog under the name and folder it proposes.
    private static void AnswerDialogs()
    {
        // The open forms are copied first, because closing a form changes Application.OpenForms
        // during the loop.
        foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
        {
            if (form.GetType().Name == "MessageBoxForm")
                form.Close();
            else
                foreach (Button button in Controls(form).OfType<Button>())
                    if (button.Text.Replace("&", "") == "Save" && button.Visible) button.PerformClick();
        }
    }

    /// <summary>
    /// Walks the whole control tree depth first, each parent before its children, so buttons nested
    /// in panels are found too.
    /// </summary>
    private static IEnumerable<Control> Controls(Control parent)
    {
        foreach (Control child in parent.Controls)
        {
            yield return child;
            foreach (Control c in Controls(child)) yield return c;
        }
    }

    private static void ContextMenu(string handler)
    {
        // Calls a private handler with a null sender, as the menu item would, but without opening
        // the menu.
        typeof(Station).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(ProgramFixture.Station, new object[] { null, EventArgs.Empty });
    }

    private static BufferRepetionsReadEventArgs Repetition(int order, int power)
    {
        var samples = new List<TigerExerciseDataDetailResponse>();
        // Every repetition gets the same fixed sample sequence, so the raw export has the same
        // number of rows for each one.
        foreach (int time in new[] { 23023, 15702, 10131, 8106, 7116, 6624, 6454, 6624, 7116, 8106, 10131, 15702, 23023 })
            samples.Add(new TigerExerciseDataDetailResponse(new RawMessage(new byte[] { 0x23, 6, 0, (byte)time, (byte)(time >> 8), 0, 0, 0x2A })));
        // Only order and power vary. The load is 40, which the report test expects as "40[kg]".
        return new BufferRepetionsReadEventArgs(order, power, 98, 825, 155, 603, 62, 40, 679, samples);
    }
}
