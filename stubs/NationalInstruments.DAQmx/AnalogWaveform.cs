// Stand-in for the waveform types of the acquisition hardware's common library (namespace NationalInstruments):
// a waveform holds the samples a reader computed; each sample gives its value.
namespace NationalInstruments
{
    public class AnalogWaveform<T>
    {
        public AnalogWaveform(T[] values) { Samples = new AnalogWaveformSampleCollection<T>(values); }
        public AnalogWaveformSampleCollection<T> Samples { get; }
    }

    public class AnalogWaveformSampleCollection<T>
    {
        readonly T[] values;
        internal AnalogWaveformSampleCollection(T[] values) { this.values = values; }
        public int Count { get { return values.Length; } }
        public AnalogWaveformSample<T> this[int index] { get { return new AnalogWaveformSample<T>(values[index]); } }
    }

    public struct AnalogWaveformSample<T>
    {
        internal AnalogWaveformSample(T value) { Value = value; }
        public T Value { get; }
    }
}
