using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using GALROTRA.Beast.Protocol;
using peldadex;
using Xunit;

// The unit jobs through MainForm and Station, against the stand-in unit (PA_UNIT_FILE): connect by
// the status label, setup read, live repetitions, setup write, "Read memory" and deletes.
public class ProtocolTests
{
    private const string Rep40 = "rep 40 384 98 825 155 603 62 679 : 23023 15702 10131 8106 7116 6624 6454 6624 7116 8106 10131 15702 23023";
    private const string Rep60 = "rep 60 445 76 832 120 700 55 852 : 29738 20032 12935 10365 9120 8516 8333 8516 9120 10365 12935 20032 29738";

    [Fact]
    public void Connect_ShowsUnit_FillsSetupFromIt_AndLiveRepsFillTheTable()
    {
        Station station = ProgramFixture.Station;
        try
        {
            Connect("unit XtendoVBT 1 4 3950 0", "setup 12 95 85 25 5 60 110 80 120", Rep40, Rep60);

            Assert.True(ProgramFixture.WaitUntil(() => Rows().Count == 2));
            ProgramFixture.Ui(() =>
            {
                Assert.Equal("MICROCOMPUTER CONNECT", Label(ProgramFixture.Form, "lblStatusMicrocomputer").Text);
                Assert.Equal("XtendoVBT", station.lblUnitID.Text);
                Assert.Equal("FW: 1.4", station.lblUnitFW.Text);
                Assert.Equal("3.95 V", station.lblUnitBattery.Text);
                Assert.Equal(new[] { 12m, 95m, 85m, 25m, 60m, 1.2m }, new[] { station.nudFilter.Value, station.nudAudioMax.Value,
                    station.nudAudioMin.Value, station.nudPartialPercent.Value, station.nudLoad.Value, station.nudTargetVel.Value });
                Assert.True(station.chbEccVel.Checked && !station.chbRestTime.Checked && station.chbVBT.Checked);
                Assert.Equal(new[] { 384.0, 445.0 }, new[] { (double)Rows()[0]["N_AVERAGE_POWER"], (double)Rows()[1]["N_AVERAGE_POWER"] });
                Assert.Equal(new[] { 40, 60 }, new[] { Convert.ToInt32(Rows()[0]["N_LOAD_REP"]), Convert.ToInt32(Rows()[1]["N_LOAD_REP"]) });
            });
        }
        finally { Disconnect(); }
    }

    [Fact]
    public void SetupChange_IsWrittenToTheUnit_AndReadBackOnReconnect()
    {
        Station station = ProgramFixture.Station;
        // A + step bigger than the gap to the maximum stops at the maximum.
        var nearMax = new NumericUpDown { Maximum = 5, DecimalPlaces = 2, Increment = 0.01m, Value = 4.995m };
        typeof(Station).GetMethod("AddNUDValue", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { nearMax });
        Assert.Equal(5m, nearMax.Value);
        try
        {
            string file = Connect("unit XtendoVBT 1 4 3950 0", "setup 10 90 80 20 0 50 100 90 100");
            // A disconnect drops the unit's answers not yet processed: wait for the write's answer.
            var written = new System.Threading.ManualResetEvent(false);
            GALROTRA.Beast.Protocol.Events.ResponseEvent handler = (s, a) => written.Set();
            ProgramFixture.Ui(() =>
            {
                station.protocol.OnTigerSetupWrite += handler;
                station.nudFilter.Value = 14;
                Click(station.chbEccVel);   // StoreSettingsRestTimeEccVel_Click writes the setup
            });
            Assert.True(written.WaitOne(15000));
            station.protocol.OnTigerSetupWrite -= handler;
            Disconnect();
            Assert.Equal(StationStatus.Off, ProgramFixture.Ui(() => station.GetStatus));
            ProgramFixture.Ui(() => { station.nudFilter.Value = 10; station.chbEccVel.Checked = false; });

            Connect(file);

            Assert.Equal(14m, ProgramFixture.Ui(() => station.nudFilter.Value));
            Assert.True(ProgramFixture.Ui(() => station.chbEccVel.Checked));
        }
        finally { Disconnect(); }
    }

    [Fact]
    public void DeleteOnUnit_RemovesTheRow_ReadMemoryReturnsWhatTheUnitStillHolds()
    {
        Station station = ProgramFixture.Station;
        try
        {
            string file = Connect("unit XtendoVBT 1 4 3950 0", Rep40, Rep60);
            Assert.True(ProgramFixture.WaitUntil(() => Rows().Count == 2));

            // The selected line's delete (Station.Training.cs DeleteRepFromDevice): the unit answers with
            // the index and Station removes the row whose N_VALUE_ID is index + 1.
            ProgramFixture.Ui(() => Invoke(station, "DeleteRepFromDevice", 0));
            Assert.True(ProgramFixture.WaitUntil(() => Rows().Count == 1 && (double)Rows()[0]["N_AVERAGE_POWER"] == 445));

            // A new connection with an empty table: "Read memory" brings back the one the unit kept.
            Disconnect();
            Connect(file);
            ProgramFixture.Ui(() => Invoke(ProgramFixture.Form, "OnReadMemory"));
            Assert.True(ProgramFixture.WaitUntil(() => Rows().Count == 1 && !MainForm.readMemory));
            Assert.Equal(445.0, ProgramFixture.Ui(() => (double)Rows()[0]["N_AVERAGE_POWER"]));

            // "Delete all reps" clears the unit's memory too.
            ProgramFixture.Ui(() => station.DeleteReps(false));
            ProgramFixture.Ui(() => Invoke(ProgramFixture.Form, "OnReadMemory"));
            Assert.True(ProgramFixture.WaitUntil(() => station.protocol.repetionCount == 0));
            Assert.Equal(0, ProgramFixture.Ui(() => Rows().Count));
            // The reset leaves the table's "NO." column header at its language text.
            Assert.Equal(Program.GetLngString(LanguageForm.NUM_ABR_LINE), ProgramFixture.Ui(() => Label(station, "lblNoT").Text));
        }
        finally { Disconnect(); }
    }

    /// <summary>Points the stand-in at the unit lines (or a file), lists the port and clicks the status label.</summary>
    private static string Connect(params string[] unitLines)
    {
        string file = unitLines.Length == 1 && File.Exists(unitLines[0]) ? unitLines[0] : Path.GetTempFileName();
        if (file != unitLines[0])
            File.WriteAllLines(file, unitLines);
        Environment.SetEnvironmentVariable(Protocol.UnitFileVariable, file);
        ProgramFixture.Ui(() => ProgramFixture.Form.FillPortCombo(true, true));
        // Station raises its setup-read event after MainForm's handler has filled the setup panel.
        var setupRead = new System.Threading.ManualResetEvent(false);
        GALROTRA.Beast.Protocol.Events.Tiger.SetupReadQuatalixPowerEvent handler = (s, a) => setupRead.Set();
        ProgramFixture.Station.OnTigerSetupQuatalixPowerRead += handler;
        ProgramFixture.Ui(() => Click(Label(ProgramFixture.Form, "lblStatusMicrocomputer")));
        Assert.True(setupRead.WaitOne(15000));
        ProgramFixture.Station.OnTigerSetupQuatalixPowerRead -= handler;
        Assert.True(ProgramFixture.WaitUntil(() => Label(ProgramFixture.Form, "lblStatusMicrocomputer").Text == "MICROCOMPUTER CONNECT"));
        return file;
    }

    /// <summary>Clicks the status label to disconnect, and clears the table.</summary>
    private static void Disconnect()
    {
        if (ProgramFixture.Ui(() => ProgramFixture.Station.protocol.IsOpen))
            ProgramFixture.Ui(() => Click(Label(ProgramFixture.Form, "lblStatusMicrocomputer")));
        ProgramFixture.Ui(() => ProgramFixture.Station.DeleteReps(false, true));
    }

    private static DataRowCollection Rows()
    {
        return ProgramFixture.Station.dsStationValues.Tables["dtLstvTable"].Rows;
    }

    private static Control Label(Control parent, string name)
    {
        return parent.Controls.Find(name, true)[0];
    }

    private static void Click(Control control)
    {
        typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
    }

    private static void Invoke(object target, string method, params object[] args)
    {
        target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, args);
    }
}
