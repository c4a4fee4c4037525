using System;
using System.Collections.Generic;
using System.IO;
using GALROTRA.Beast.Protocol;
using GALROTRA.Beast.Protocol.Events.Tiger;
using Xunit;

// The protocol rules the unit jobs rest on, driven in the order Station makes its calls
// (Station.2.cs ConnectStation, station.6.cs worker, Station.cs protocol_OnPing, Station.3.cs).
public class ProtocolTests
{
    private static Protocol Connect(params string[] unitLines)
    {
        string file = Path.GetTempFileName();
        File.WriteAllLines(file, unitLines);
        Environment.SetEnvironmentVariable(Protocol.UnitFileVariable, file);
        Protocol protocol = new Protocol();
        protocol.OnPing += (s, a) =>
        {
            if (protocol.unitType == Hardware.UnknownHW)
            {
                protocol.unitType = a.HardwareUnit;
                protocol.TigerSetupReadRequest();
            }
        };
        string port = protocol.FindPortNames()[0].COMName;
        Assert.StartsWith("COM", port);
        protocol.unitType = Hardware.Unknown;
        protocol.OpenProtocol(port);
        protocol.PingRequest();
        protocol.unitType = Hardware.Fku1;   // the worker sets Fku1 while the link is not up
        return protocol;
    }

    [Fact]
    public void FirstPing_FindsUnitUnknown_TakesItsType_AndReadsItsSetup()
    {
        Protocol protocol = Connect("unit XtendoVBT 1 4 3950 0", "setup 10 95 85 25 5 60 110 80 120");
        SetupReadQuatalixPowerEventArgs setup = null;
        protocol.OnTigerSetupQuatalixPowerRead += (s, a) => setup = a;

        protocol.ProcessMessage();

        Assert.True(protocol.IsConnected);
        Assert.Equal(TigerTypes.TigerType.Eagle2_V3, protocol.unitType);
        Assert.Equal((int)E_UnitTypes.S4, (int)protocol.unitType);
        Assert.Equal(new[] { 10, 95, 85, 25, 5, 60, 110, 80, 120 },
            new[] { setup.Filter, setup.PipUp, setup.PipDown, setup.PartialPercent, setup.Settings_1, setup.Load, setup.VBTUp, setup.VBTDown, setup.VBTNominal });
    }

    [Fact]
    public void SetupWrite_IsKept_AndTheNextSetupReadReportsIt()
    {
        Protocol protocol = Connect("unit XtendoVBT 1 4 3950 0");
        List<SetupReadQuatalixPowerEventArgs> reads = new List<SetupReadQuatalixPowerEventArgs>();
        protocol.OnTigerSetupQuatalixPowerRead += (s, a) => reads.Add(a);
        bool written = false;
        protocol.OnTigerSetupWrite += (s, a) => written = true;
        protocol.ProcessMessage();

        protocol.TigerSetupWriteRequest_L0D(20, 92, 70, 30, 4, 100 + 0x8000, 120, 85, 150);
        protocol.TigerSetupReadRequest();
        protocol.ProcessMessage();

        Assert.True(written);
        Assert.Equal(new[] { 20, 92, 70, 30, 4, 100 + 0x8000, 120, 85, 150 },
            new[] { reads[1].Filter, reads[1].PipUp, reads[1].PipDown, reads[1].PartialPercent, reads[1].Settings_1, reads[1].Load, reads[1].VBTUp, reads[1].VBTDown, reads[1].VBTNominal });
    }

    [Fact]
    public void ReadMemory_ReturnsTheStoredReps_AndResetsDeleteThem()
    {
        Protocol protocol = Connect("unit XtendoVBT 1 4 3950 0",
            "rep 40 384 98 825 155 603 62 679 : 23023 15702 9464",
            "rep 60 445 76 832 120 700 55 852 : 29738 20032 12087");
        List<BufferRepetionsReadEventArgs> reps = new List<BufferRepetionsReadEventArgs>();
        protocol.OnTigerBufferRepetionsRead += (s, a) => reps.Add(a);
        List<ResetEventArgs> resets = new List<ResetEventArgs>();
        protocol.OnTigerReset += (s, a) => resets.Add(a);
        for (int i = 0; i < 40 && reps.Count < 2; i++) { protocol.ProcessMessage(); System.Threading.Thread.Sleep(100); }
        reps.Clear();

        protocol.TigerBufferRepetionsCountRead();
        protocol.ProcessMessage();
        Assert.Equal(2, protocol.repetionCount);
        Assert.Equal(new[] { 0, 1 }, reps.ConvertAll(r => r.OrderNumber).ToArray());
        Assert.Equal(new[] { 384, 445 }, reps.ConvertAll(r => r.AveragePower).ToArray());
        Assert.Equal(new[] { 29738, 20032, 12087 }, reps[1].TigerExerciseDataDetails.ConvertAll(d => d.Time).ToArray());

        protocol.TigerResetRequest(TigerResetRequest.Reset.ClearDeviceLocalValues, 0);
        protocol.TigerBufferRepetionsCountRead();
        protocol.TigerResetRequest(TigerResetRequest.Reset.ClearMemory, -1);
        protocol.TigerBufferRepetionsCountRead();
        reps.Clear();
        List<int> counts = new List<int>();
        protocol.OnTigerBufferRepetionsCountRead += (s, a) => counts.Add(a.Count);
        protocol.ProcessMessage();

        Assert.Equal(new[] { 1, 0 }, counts.ToArray());
        Assert.Equal(445, reps[0].AveragePower);
        Assert.Equal(0, reps[0].OrderNumber);
        Assert.Equal(TigerResetRequest.Reset.ResetRepetitionIndex, resets[0].Type);
        Assert.Equal(0, resets[0].eraseIndex);
        Assert.Equal(TigerResetRequest.Reset.ResetBuffer, resets[1].Type);
    }
}
