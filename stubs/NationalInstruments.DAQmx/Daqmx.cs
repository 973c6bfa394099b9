// Stand-in for the device driver library of the acquisition hardware (namespace NationalInstruments.DAQmx):
// a simulated device "Dev1" with analog inputs ai0..ai3; a task checks its channels, limits, rate and
// sample count on Verify and reads samples computed from the rate, the sample index and the channel.
using System;
using System.Collections.Generic;
using System.Linq;

namespace NationalInstruments.DAQmx
{
    public enum AITerminalConfiguration { }
    public enum AIVoltageUnits { Volts }
    public enum SampleClockActiveEdge { Rising }
    public enum SampleQuantityMode { FiniteSamples }
    public enum TaskAction { Verify }
    [Flags] public enum PhysicalChannelTypes { AI = 1 }
    public enum PhysicalChannelAccess { External }

    public class DaqException : Exception
    {
        public DaqException(int error, string message) : base(message) { Error = error; }
        public int Error { get; }
    }

    public class DaqSystem
    {
        internal const string Device = "Dev1";
        internal const int AiCount = 4;
        internal const double RangeVolts = 5, MaxRate = 51200;

        public static DaqSystem Local { get; } = new DaqSystem();

        /// <summary>
        /// Both arguments are ignored and the list is always Dev1/ai0..ai3 in this stub, whereas
        /// DAQmx lists the channels of the devices actually installed.
        /// </summary>
        public string[] GetPhysicalChannels(PhysicalChannelTypes types, PhysicalChannelAccess access)
        {
            return Enumerable.Range(0, AiCount).Select(i => Device + "/ai" + i).ToArray();
        }
    }

    public class AIChannelCollection
    {
        internal readonly List<string> Names = new List<string>();
        internal double Min, Max;

        public int Count { get { return Names.Count; } }

        public void CreateVoltageChannel(string physicalChannelName, string nameToAssignChannel, AITerminalConfiguration terminalConfiguration,
            double minimumValue, double maximumValue, AIVoltageUnits units)
        {
            // Names are split on commas only, so a range such as Dev1/ai0:3, which DAQmx accepts,
            // stays one name and fails Verify. The limits of the last call replace those of every
            // channel already added, while DAQmx keeps a range per channel. The assigned name,
            // terminal configuration and units are ignored.
            Names.AddRange(physicalChannelName.Split(',').Select(n => n.Trim()));
            Min = minimumValue;
            Max = maximumValue;
        }
    }

    public class Timing
    {
        internal double Rate;
        internal int Samples;

        /// <summary>
        /// Only the rate and the sample count are kept; the clock source, active edge and sample
        /// mode are ignored.
        /// </summary>
        public void ConfigureSampleClock(string signalSource, double rate, SampleClockActiveEdge activeEdge, SampleQuantityMode sampleMode, int samplesPerChannel)
        {
            Rate = rate;
            Samples = samplesPerChannel;
        }
    }

    public class DaqStream
    {
        internal readonly Task Task;
        internal DaqStream(Task task) { Task = task; }
    }

    public class Task : IDisposable
    {
        bool disposed;

        public Task() { Stream = new DaqStream(this); }

        public AIChannelCollection AIChannels { get; } = new AIChannelCollection();
        public Timing Timing { get; } = new Timing();
        public DaqStream Stream { get; }

        public void Control(TaskAction action)
        {
            if (disposed)
                throw new ObjectDisposedException("Task");
            string[] known = DaqSystem.Local.GetPhysicalChannels(PhysicalChannelTypes.AI, PhysicalChannelAccess.External);
            foreach (string name in AIChannels.Names)
                if (!known.Contains(name, StringComparer.OrdinalIgnoreCase))
                    throw new DaqException(-200001, "Physical channel not found on the device: '" + name + "'");
            if (AIChannels.Names.Distinct(StringComparer.OrdinalIgnoreCase).Count() != AIChannels.Count)
                throw new DaqException(-200002, "A physical channel appears twice in the task");
            if (!(AIChannels.Min < AIChannels.Max) || AIChannels.Min < -DaqSystem.RangeVolts || AIChannels.Max > DaqSystem.RangeVolts)
                throw new DaqException(-200003, "Minimum " + AIChannels.Min + " V and maximum " + AIChannels.Max + " V are not an input range within +/-" + DaqSystem.RangeVolts + " V");
            if (!(Timing.Rate > 0) || Timing.Rate > DaqSystem.MaxRate)
                throw new DaqException(-200004, "Sample rate " + Timing.Rate + " is outside 0.." + DaqSystem.MaxRate + " S/s");
            if (Timing.Samples <= 0)
                throw new DaqException(-200005, "Samples per channel must be greater than 0: " + Timing.Samples);
        }

        /// <summary>
        /// This does nothing in the stub, while in DAQmx Stop halts a running task.
        /// </summary>
        public void Stop() { }

        public void Dispose() { disposed = true; }

        // one tone per channel (ai<k> at rate/64*(k+1) Hz) centred in the input range, half its width in amplitude
        internal double Sample(string channel, int index)
        {
            int k = int.Parse(channel.Substring(channel.LastIndexOf("ai", StringComparison.OrdinalIgnoreCase) + 2));
            double centre = (AIChannels.Min + AIChannels.Max) / 2, amplitude = (AIChannels.Max - AIChannels.Min) / 4;
            return centre + amplitude * Math.Sin(2 * Math.PI * (Timing.Rate / 64 * (k + 1)) * index / Timing.Rate);
        }
    }

    public class AnalogMultiChannelReader
    {
        readonly DaqStream stream;

        public AnalogMultiChannelReader(DaqStream stream) { this.stream = stream; }

        public AnalogWaveform<double>[] ReadWaveform(int samplesPerChannel)
        {
            Task task = stream.Task;
            task.Control(TaskAction.Verify);
            if (samplesPerChannel <= 0 || samplesPerChannel > task.Timing.Samples)
                throw new DaqException(-200006, "Cannot read " + samplesPerChannel + " samples from a finite acquisition of " + task.Timing.Samples);
            return task.AIChannels.Names
                .Select(n => new AnalogWaveform<double>(Enumerable.Range(0, samplesPerChannel).Select(i => task.Sample(n, i)).ToArray()))
                .ToArray();
        }
    }
}
