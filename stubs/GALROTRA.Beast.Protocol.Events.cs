// Replaces the event and message types of the maker's protocol library GALROTRA.Beast.Protocol
// (.Events, .Events.Tiger, .Messages.Tiger; served by no registry): only the members the program
// calls. Protocol (GALROTRA.Beast.Protocol.cs) raises them with the stand-in unit's answers.
using System;
using System.Collections.Generic;
using System.Globalization;
using GALROTRA.Beast.Protocol.Messages.Tiger;

namespace GALROTRA.Beast.Protocol.Events
{
    public delegate void PingEvent(object sender, PingEventArgs args);
    public delegate void ExceptionEvent(object sender, ExceptionEventArgs args);
    public delegate void IButonEvent(object sender, IButtonEventArgs args);
    public delegate void ResponseEvent(object sender, ResponseEventArgs args);
    public delegate void DefaultEvent(object sender, DefaultEventArgs args);

    public class PingEventArgs : EventArgs
    {
        /// <summary>uBat is the battery voltage in mV (0 = no battery); flagBat != 0 means the battery is low.</summary>
        public PingEventArgs(Hardware hardwareUnit, int majorVersion, int minorVersion, int flagBat, int uBat)
        {
            HardwareUnit = hardwareUnit;
            MajorVersion = majorVersion;
            MinorVersion = minorVersion;
            FlagBat = flagBat;
            UBat = uBat;
        }
        public Hardware HardwareUnit { get; }
        public int MajorVersion { get; }
        public int MinorVersion { get; }
        public int FlagBat { get; }
        public int UBat { get; }
        public string HardwareUnitStr => HardwareUnit.ToString();
        public string FlagBatStr => FlagBat != 0 ? "LOW" : "";
        public string UBatStr => UBat > 0 ? (UBat / 1000.0).ToString("0.00", CultureInfo.InvariantCulture) + " V" : "";
    }

    public class ExceptionEventArgs : EventArgs { }

    public class IButtonEventArgs : EventArgs
    {
        public IButtonEventArgs(string iButtonId) { IButtonId = iButtonId; }
        public string IButtonId { get; }
    }

    public class ResponseEventArgs : EventArgs
    {
        public ResponseEventArgs(string reply) { Reply = reply; }
        public string Reply { get; }
    }

    public class DefaultEventArgs : EventArgs { }
}

namespace GALROTRA.Beast.Protocol.Events.Tiger
{
    public delegate void SetupReadQuatalixPowerEvent(object sender, SetupReadQuatalixPowerEventArgs args);
    public delegate void SetupReadQuatalixForceEvent(object sender, SetupReadQuatalixForceEventArgs args);
    public delegate void ShowOnDisplayReadEvent(object sender, ShowOnDisplayReadEventArgs args);
    public delegate void TigerBufferRepetionsCountReadEvent(object sender, BufferRepetionsCountReadEventArgs args);
    public delegate void TigerBufferRepetionsReadEvent(object sender, BufferRepetionsReadEventArgs args);
    public delegate void TigerBufferForceReadEvent(object sender, float value);
    public delegate void TigerBufferForceExEndEvent(object sender);
    public delegate void ResetEvent(object sender, ResetEventArgs args);
    public delegate void ExerciseDataModeReadEvent(object sender, ExerciseDataModeReadEventArgs args);

    public class SetupReadEventArgs : EventArgs { }

    public class SetupReadQuatalixPowerEventArgs : SetupReadEventArgs
    {
        public SetupReadQuatalixPowerEventArgs(int filter, int pipUp, int pipDown, int partialPercent, int settings_1, int load, int vbtUp, int vbtDown, int vbtNominal)
        {
            Filter = filter; PipUp = pipUp; PipDown = pipDown; PartialPercent = partialPercent; Settings_1 = settings_1;
            Load = load; VBTUp = vbtUp; VBTDown = vbtDown; VBTNominal = vbtNominal;
        }
        public int Filter { get; }
        public int PipUp { get; }
        public int PipDown { get; }
        public int PartialPercent { get; }
        public int Settings_1 { get; }
        public int Load { get; }
        public int VBTUp { get; }
        public int VBTDown { get; }
        public int VBTNominal { get; }
    }

    public class SetupReadQuatalixForceEventArgs : SetupReadEventArgs
    {
        public SetupReadQuatalixForceEventArgs(int unitShow) { UnitShow = unitShow; }
        public int UnitShow { get; }
    }

    public class ShowOnDisplayReadEventArgs : EventArgs
    {
        public ShowOnDisplayReadEventArgs(Led led) { Led = led; }
        public Led Led { get; }
    }

    public class BufferRepetionsCountReadEventArgs : EventArgs
    {
        public BufferRepetionsCountReadEventArgs(int count) { Count = count; }
        public int Count { get; }
    }

    /// <summary>One repetition. Velocities are in hundredths of m/s; Cinka is the load (bit 15 = lbs, 0 = the UI load).</summary>
    public class BufferRepetionsReadEventArgs : EventArgs
    {
        public BufferRepetionsReadEventArgs(int orderNumber, int averagePower, int averageVelocity, int peakPower, int peakVelocity,
            int partialAveragePower, int eccentricVelocity, int cinka, int peakForce, List<TigerExerciseDataDetailResponse> tigerExerciseDataDetails)
        {
            OrderNumber = orderNumber; AveragePower = averagePower; AverageVelocity = averageVelocity; PeakPower = peakPower;
            PeakVelocity = peakVelocity; PartialAveragePower = partialAveragePower; EccentricVelocity = eccentricVelocity;
            Cinka = cinka; PeakForce = peakForce; TigerExerciseDataDetails = tigerExerciseDataDetails;
        }
        public int OrderNumber { get; }
        public int AveragePower { get; }
        public int AverageVelocity { get; }
        public int PeakPower { get; }
        public int PeakVelocity { get; }
        public int PartialAveragePower { get; }
        public int EccentricVelocity { get; }
        public int Cinka { get; }
        public int PeakForce { get; }
        public List<TigerExerciseDataDetailResponse> TigerExerciseDataDetails { get; }
    }

    public class ResetEventArgs : EventArgs
    {
        public ResetEventArgs(TigerResetRequest.Reset type, int eraseIndex) { Type = type; this.eraseIndex = eraseIndex; }
        public TigerResetRequest.Reset Type { get; }
        public int eraseIndex { get; }
    }

    public class ExerciseDataModeReadEventArgs : EventArgs
    {
        public SendMode Mode { get; }
    }

    public class ExerciseDataDetailReadEventArgs : EventArgs
    {
        public int OrderNumber { get; }
        public int Direction { get; }
        public int Time { get; }
    }
}

namespace GALROTRA.Beast.Protocol.Messages.Tiger
{
    /// <summary>
    /// One detail sample of a repetition: the time of one step of the unit's position sensor.
    /// Read from a frame '#', length, 0, time low byte, time high byte, 0, 0, '*'.
    /// </summary>
    public class TigerExerciseDataDetailResponse
    {
        public TigerExerciseDataDetailResponse(RawMessage message)
        {
            Time = message.Data[3] | (message.Data[4] << 8);
        }
        public int Time { get; }
    }
}
