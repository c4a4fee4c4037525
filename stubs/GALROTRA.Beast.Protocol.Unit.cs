// Stand-in for the measuring unit ("microcomputer") that GALROTRA.Beast.Protocol.Protocol talks to.
// It is read from a plain text file (format: see stubs/unit-example.txt) and keeps what a unit
// keeps: its setup, the display value and the repetitions it has measured.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using GALROTRA.Beast.Protocol.Events.Tiger;
using GALROTRA.Beast.Protocol.Messages.Tiger;

namespace GALROTRA.Beast.Protocol
{
    internal class StandInUnit
    {
        public class Repetition
        {
            public int[] Values;   // load, avg power, avg vel, peak power, peak vel, partial power, ecc vel, peak force
            public int[] Samples;

            public BufferRepetionsReadEventArgs ToArgs(int orderNumber)
            {
                int[] v = Values;
                List<TigerExerciseDataDetailResponse> details = Samples.Select(t => new TigerExerciseDataDetailResponse(
                    new RawMessage(new byte[] { 0x23, 0x06, 0, (byte)t, (byte)(t >> 8), 0, 0, 0x2A }))).ToList();
                return new BufferRepetionsReadEventArgs(orderNumber, v[1], v[2], v[3], v[4], v[5], v[6], v[0], v[7], details);
            }
        }

        public Hardware Type;
        public int Major, Minor, BatteryMilliVolt, LowBattery;
        public int[] Setup = { 0, 90, 80, 20, 0, 50, 100, 90, 150 };
        public Led Display = Led.AveragePower;
        public bool SetupRead;
        /// <summary>What the unit will still measure, in file order: a Repetition or an iButton id (string).</summary>
        public readonly Queue<object> Pending = new Queue<object>();
        public readonly List<Repetition> Stored = new List<Repetition>();

        public StandInUnit(string file)
        {
            foreach (string line in File.ReadAllLines(file))
            {
                string[] w = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (w.Length == 0 || w[0].StartsWith("#"))
                    continue;
                int[] n = w.Skip(1).Where(x => x != ":").Select(x => int.TryParse(x, out int i) ? i : 0).ToArray();
                switch (w[0])
                {
                    case "unit":
                        Type = (Hardware)Enum.Parse(typeof(Hardware), w[1]);
                        Major = n[1]; Minor = n[2]; BatteryMilliVolt = n[3]; LowBattery = n[4];
                        break;
                    case "setup":
                        Setup = n;
                        break;
                    case "rep":
                        Pending.Enqueue(new Repetition { Values = n.Take(8).ToArray(), Samples = n.Skip(8).ToArray() });
                        break;
                    case "ibutton":
                        Pending.Enqueue(w[1]);
                        break;
                }
            }
        }
    }
}
