// Replaces the maker's protocol library GALROTRA.Beast.Protocol (served by no registry): only the
// members the program calls. No serial line is used: the Protocol talks in process to the stand-in
// measuring unit (StandInUnit), which reads the text file named by the environment variable
// PA_UNIT_FILE and is listed as port COM1. Requests queue the unit's answers; ProcessMessage
// (called by Station's worker every 100 ms) raises them on that worker thread.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using GALROTRA.Beast.Protocol.Events;
using GALROTRA.Beast.Protocol.Events.Tiger;
using GALROTRA.Ports.Serial;
using Reset = GALROTRA.Beast.Protocol.TigerResetRequest.Reset;

namespace GALROTRA.Beast.Protocol
{
    /// <summary>Unit types. The program resets to Unknown/Fku1 and detects on UnknownHW: one value.</summary>
    public enum Hardware { Unknown = 0, UnknownHW = 0, Fku1 = 0, XtendoVBT = 3, TigerForce = 4, Beast = 5 }

    public static class TigerTypes
    {
        public static class TigerType
        {
            public const Hardware Eagle2_V1 = (Hardware)E_UnitTypes.TIGER;
            public const Hardware Eagle2_V2 = (Hardware)E_UnitTypes.MICRO;
            public const Hardware Eagle2_V3 = Hardware.XtendoVBT;
        }
    }

    /// <summary>Compared as int with Hardware: S4 is the VBT unit (XtendoVBT = Eagle2_V3).</summary>
    public enum E_UnitTypes { TIGER = 1, MICRO = 2, S4 = 3 }

    /// <summary>The value the unit shows on its display; both spellings the program uses.</summary>
    public enum Led
    {
        AveragePower, PartialAveragePower, PeakPower, AverageVelocity, PeakVelocity, PeakForce,
        AVERAGE_POWER_LED = AveragePower, PARTIAL_AVERAGE_POWER_LED = PartialAveragePower, PEAK_POWER_LED = PeakPower,
        AVERAGE_VELOCITY_LED = AverageVelocity, PEAK_VELOCITY_LED = PeakVelocity, PEAK_FORCE_LED = PeakForce
    }

    public enum SendMode { Requested }

    public class TigerResetRequest
    {
        public enum Reset { ResetBuffer, ResetRepetitionIndex, ResetRepetition, ClearMemory, ClearDeviceGlobalValues, ClearDeviceLocalValues }
    }

    public class RawMessage
    {
        public RawMessage(byte[] data) { Data = data; }
        public byte[] Data { get; }
    }

    public class Protocol
    {
        public const string UnitFileVariable = "PA_UNIT_FILE";
        public const string UnitPortName = "COM1";

        /// <summary>The units by file: a unit keeps its setup and memory while the program disconnects and reconnects.</summary>
        private static readonly ConcurrentDictionary<string, StandInUnit> units = new ConcurrentDictionary<string, StandInUnit>();
        private readonly ConcurrentQueue<Action> answers = new ConcurrentQueue<Action>();
        private StandInUnit unit;
        private DateTime nextLive;

        public bool IsOpen => unit != null;
        public bool IsConnected { get; private set; }
        public string portNameStr { get; private set; }
        public Hardware unitType { get; set; }
        public int repetionCount { get; private set; }
        public bool isItRequestAsDeleteRepMessage { get; set; }
        public int eraseIndexReq { get; set; }
        public Reset resetTypeReq { get; set; }

        public event EventHandler OnTigerMessageToStationStopAskingSetup;
        public event ExceptionEvent OnProtocolException;
        public event PingEvent OnPing;
        public event IButonEvent OnIButton;
        public event SetupReadQuatalixPowerEvent OnTigerSetupQuatalixPowerRead;
        public event SetupReadQuatalixForceEvent OnTigerSetupQuatalixForceRead;
        public event ResponseEvent OnTigerSetupWrite;
        public event ResponseEvent OnTigerExerciseDataWrite;
        public event TigerBufferRepetionsCountReadEvent OnTigerBufferRepetionsCountRead;
        public event TigerBufferRepetionsReadEvent OnTigerBufferRepetionsRead;
        public event TigerBufferForceReadEvent OnTigerBufferForceRead;
        public event TigerBufferForceExEndEvent OnTigerBufferForceExEnd;
        public event ShowOnDisplayReadEvent OnTigerShowOnDisplayRead;
        public event ResetEvent OnTigerReset;
        public event DefaultEvent OnTigerResetRestTime;
        public event ExerciseDataModeReadEvent OnTigerExerciseDataModeRead;

        /// <summary>The stand-in unit is the only port, and only while PA_UNIT_FILE is set.</summary>
        public List<COMPortInfo> FindPortNames()
        {
            List<COMPortInfo> ports = new List<COMPortInfo>();
            if (Environment.GetEnvironmentVariable(UnitFileVariable) != null)
                ports.Add(new COMPortInfo { COMName = UnitPortName, DeviceID = UnitFileVariable, AliasName = UnitPortName });
            return ports;
        }

        public void OpenProtocol(string port)
        {
            string file = Environment.GetEnvironmentVariable(UnitFileVariable);
            if (port != UnitPortName || file == null)
                throw new IOException("The port '" + port + "' does not exist.");
            unit = units.GetOrAdd(file, f => new StandInUnit(f));
            unit.SetupRead = false;
            portNameStr = port;
        }

        public void CloseProtocol()
        {
            unit = null;
            IsConnected = false;
            CleanUpQeue();
        }

        public void CleanUpQeue()
        {
            while (answers.TryDequeue(out _)) { }
        }

        public double getSwFwVersion()
        {
            return unit == null ? 0 : double.Parse(unit.Major + "." + unit.Minor, CultureInfo.InvariantCulture);
        }

        /// <summary>Raises the queued answers, then at most one live repetition (or iButton) a second once the setup was read.</summary>
        public void ProcessMessage()
        {
            while (answers.TryDequeue(out Action answer))
                answer();
            StandInUnit u = unit;
            if (u == null || !u.SetupRead || DateTime.Now < nextLive || u.Pending.Count == 0)
                return;
            nextLive = DateTime.Now.AddSeconds(1);
            object next = u.Pending.Dequeue();
            if (next is string iButtonId)
                OnIButton?.Invoke(this, new IButtonEventArgs(iButtonId));
            else
            {
                u.Stored.Add((StandInUnit.Repetition)next);
                OnTigerBufferRepetionsRead?.Invoke(this, u.Stored.Last().ToArgs(u.Stored.Count - 1));
            }
        }

        private void Answer(Action<StandInUnit> answer)
        {
            StandInUnit u = unit;
            if (u != null)
                answers.Enqueue(() => answer(u));
        }

        public void PingRequest() => Answer(u =>
        {
            IsConnected = true;
            OnPing?.Invoke(this, new PingEventArgs(u.Type, u.Major, u.Minor, u.LowBattery, u.BatteryMilliVolt));
        });

        public void TigerSetupReadRequest() => Answer(u =>
        {
            int[] s = u.Setup;
            u.SetupRead = true;
            nextLive = DateTime.Now.AddSeconds(1);
            if (u.Type == Hardware.TigerForce)
                OnTigerSetupQuatalixForceRead?.Invoke(this, new SetupReadQuatalixForceEventArgs(0));
            else
                OnTigerSetupQuatalixPowerRead?.Invoke(this, new SetupReadQuatalixPowerEventArgs(s[0], s[1], s[2], s[3], s[4], s[5], s[6], s[7], s[8]));
        });

        public void TigerSetupWriteRequest_L09(int filter, int pipUp, int pipDown, int partialPercent, int settings1, int load) => Answer(u =>
        {
            u.Setup = new[] { filter, pipUp, pipDown, partialPercent, settings1, load, u.Setup[6], u.Setup[7], u.Setup[8] };
            OnTigerSetupWrite?.Invoke(this, new ResponseEventArgs("OK"));
        });

        public void TigerSetupWriteRequest_L0D(int filter, int pipUp, int pipDown, int partialPercent, int settings1, int load, int vbtUp, int vbtDown, int vbtNominal) => Answer(u =>
        {
            u.Setup = new[] { filter, pipUp, pipDown, partialPercent, settings1, load, vbtUp, vbtDown, vbtNominal };
            OnTigerSetupWrite?.Invoke(this, new ResponseEventArgs("OK"));
        });

        public void TigerShowOnDisplayReadRequest() => Answer(u => OnTigerShowOnDisplayRead?.Invoke(this, new ShowOnDisplayReadEventArgs(u.Display)));

        public void TigerShowOnDisplayWriteRequest(Led led) => Answer(u =>
        {
            u.Display = led;
            OnTigerShowOnDisplayRead?.Invoke(this, new ShowOnDisplayReadEventArgs(led));
        });

        public void TigerExerciseDataWriteRequest(SendMode mode) => Answer(u => OnTigerExerciseDataWrite?.Invoke(this, new ResponseEventArgs("OK")));

        /// <summary>"Read memory": the count, then every stored repetition numbered from 0.</summary>
        public void TigerBufferRepetionsCountRead() => Answer(u =>
        {
            List<StandInUnit.Repetition> reps = u.Stored.ToList();
            repetionCount = reps.Count;
            OnTigerBufferRepetionsCountRead?.Invoke(this, new BufferRepetionsCountReadEventArgs(reps.Count));
            for (int i = 0; i < reps.Count; i++)
                OnTigerBufferRepetionsRead?.Invoke(this, reps[i].ToArgs(i));
        });

        /// <summary>ClearMemory deletes all, ClearDeviceGlobalValues the last, ClearDeviceLocalValues the one at index.</summary>
        public void TigerResetRequest(Reset type, int index) => Answer(u =>
        {
            if (type == Reset.ClearMemory)
            {
                u.Stored.Clear();
                OnTigerReset?.Invoke(this, new ResetEventArgs(Reset.ResetBuffer, -1));
            }
            else if (type == Reset.ClearDeviceGlobalValues && u.Stored.Count > 0)
            {
                u.Stored.RemoveAt(u.Stored.Count - 1);
                OnTigerReset?.Invoke(this, new ResetEventArgs(Reset.ResetRepetition, -1));
            }
            else if (type == Reset.ClearDeviceLocalValues && index >= 0 && index < u.Stored.Count)
            {
                u.Stored.RemoveAt(index);
                OnTigerReset?.Invoke(this, new ResetEventArgs(Reset.ResetRepetitionIndex, index));
            }
        });
    }
}
