/*
 * Wraps a DAQmx voltage task that reads up to four analog inputs on Dev1 and turns each sample
 * into acceleration using a sensitivity for each input. OPEN must run first. It builds the channel
 * list from the PhysicalChannel flags, sets up a finite sample clock and allocates AccelData.
 * GET_spectrum_data then reads one block and scales it into that shared array. CLOSE stops and
 * releases the task. The public methods return status codes and keep failures in ErrCode and
 * ErrMsg, which GET_error_msg reports.
 */
using System;
using System.Linq;
using NationalInstruments.DAQmx;

namespace NISensors
{
    public class Accelerate_9234
    {
        private PhysicalChannel Channel; 
        /// <summary>
        /// -1 means no error is recorded; GET_error_msg treats any other value as an error.
        /// </summary>
        private int ErrCode = -1;
        private string ErrMsg = "";
        private NationalInstruments.DAQmx.Task myTask = null;

        private double MinVolt;
        private double MaxVolt;
        private double SampleRate;
        /// <summary>
        /// Indexed [sample][channel]: one row per sample, with one column for each enabled input in
        /// ai0 to ai3 order.
        /// </summary>
        public double[][] AccelData = null;
        private int SamplesPerChannel;

        /// <summary>
        /// Selects which of the four inputs to read, and holds the sensitivity used to scale each
        /// one.
        /// </summary>
        public class PhysicalChannel
        {
            public bool AI0 = false;
            public bool AI1 = false;
            public bool AI2 = false;
            public bool AI3 = false;

            public double Sensitivity0 = 0;
            public double Sensitivity1 = 0;
            public double Sensitivity2 = 0;
            public double Sensitivity3 = 0;
         }

        /// <summary>
        /// Returns 0 on success, -23 on a DAQmx error and -6 on any other exception; on failure the
        /// task may be left partly built.
        /// </summary>
        public Int16 OPEN(PhysicalChannel _Channel, double _MinVolt, double _MaxVolt, int _SamplesPerChannel, double _SampleRate)
        {
            Int16 Err = 0;

            try
            {
                 Channel = _Channel;
                MinVolt = _MinVolt;
                MaxVolt = _MaxVolt;
                SamplesPerChannel = _SamplesPerChannel;
                SampleRate = _SampleRate;

                // Builds a comma-separated list in fixed ai0..ai3 order, e.g. AI1 and AI3 on gives
                // "Dev1/ai1,Dev1/ai3"; GET_spectrum_data depends on this order.
                string PhAI = "";
                if (Channel.AI0==true)
                {
                    if (PhAI=="")
                        PhAI = "Dev1/ai0";
                    else
                        PhAI += ",Dev1/ai0";
                }
                if (Channel.AI1 == true)
                {
                    if (PhAI == "")
                        PhAI = "Dev1/ai1";
                    else
                        PhAI += ",Dev1/ai1";
                }
                if (Channel.AI2 == true)
                {
                    if (PhAI == "")
                        PhAI = "Dev1/ai2";
                    else
                        PhAI += ",Dev1/ai2";
                }
                if (Channel.AI3 == true)
                {
                    if (PhAI == "")
                        PhAI = "Dev1/ai3";
                    else
                        PhAI += ",Dev1/ai3";
                }

                myTask = new NationalInstruments.DAQmx.Task();
                myTask.AIChannels.CreateVoltageChannel(
                       PhAI, 
                       "",
                       (AITerminalConfiguration)(-1), 
                       MinVolt,
                       MaxVolt,
                       AIVoltageUnits.Volts);
                // Finite mode with SamplesPerChannel means each read returns exactly one block of
                // that size per channel.
                myTask.Timing.ConfigureSampleClock(
                       "",
                       SampleRate,
                       SampleClockActiveEdge.Rising,
                       SampleQuantityMode.FiniteSamples,
                       SamplesPerChannel);
                // Verify runs before the allocation below, so a bad configuration throws before
                // AccelData is resized.
                myTask.Control(TaskAction.Verify);

                // The row length comes from the task's channel count, so it matches the number of
                // enabled inputs.
                AccelData = new double[SamplesPerChannel][];
                for (int i = 0; i <= AccelData.Length - 1; i++)
                {
                    AccelData[i] = new double[myTask.AIChannels.Count];
                }

                ErrCode = -1;
                ErrMsg = "";
                Err = 0;
            }
            catch (DaqException exc)
            {
                Err = -23;
                ErrCode = exc.Error;
                ErrMsg = exc.Message;
            }
            catch (Exception exc)
            {
                Err = -6;
                ErrCode = -6;
                ErrMsg = exc.Message;
            }

            return Err;
        }

 
        /// <summary>
        /// Lists the external AI physical channels the local DAQmx system reports; the returned
        /// names are not used by OPEN.
        /// </summary>
        public Int16 GET_channels(ref string[] ChannelName)
        {
            Int16 Err = -1;

            try
            {
                ChannelName = DaqSystem.Local.GetPhysicalChannels(PhysicalChannelTypes.AI,PhysicalChannelAccess.External);
                Err = 0;
            }
            catch (DaqException exc)
            {
                Err = -23;
                ErrCode = exc.Error;
                ErrMsg = exc.Message;
            }
            catch (Exception exc)
            {
                Err = -6;
                ErrCode = -6;
                ErrMsg = exc.Message;
            }
            return Err;
        }

        /// <summary>
        /// Returns 1 if OPEN has not created a task, otherwise 0, -23 or -6 as in OPEN.
        /// </summary>
        public Int16 GET_spectrum_data(ref double[][] SpectrumData)
        {
            Int16 Err;

            if (myTask == null)
                return 1;

            // Clears any earlier error so GET_error_msg only reflects this read.
            ErrCode = -1;
            ErrMsg = "";

            Err = 1;

            try
            {
                AnalogMultiChannelReader reader = new AnalogMultiChannelReader(myTask.Stream);
                NationalInstruments.AnalogWaveform<double>[] AccelWaveform = reader.ReadWaveform(SamplesPerChannel);

                int j = 0;
                // Maps waveform position to input number, e.g. flags {false,true,false,true} give
                // {1,3}, so waveform 0 uses Sensitivity1.
                int[] AiNo = new[] { Channel.AI0, Channel.AI1, Channel.AI2, Channel.AI3 }.Select((on, n) => on ? n : -1).Where(n => n >= 0).ToArray();// each waveform's AI number
                foreach (NationalInstruments.AnalogWaveform<double> AcW in AccelWaveform)
                {
                    for (int i = 0; i <= AcW.Samples.Count - 1; i++)
                    {
                        if (AiNo[j] == 0)
                        {
                            // Volts divided by sensitivity in mV/g, times 1000: 0.1 V at 100 mV/g
                            // gives 0.1/100*1000 = 1 g.
                            AccelData[i][j] = AcW.Samples[i].Value / Channel.Sensitivity0 * 1000;//--------Sensitivity---- mV to gs
                        }
                        else if (AiNo[j] == 1)
                        {
                            AccelData[i][j] = AcW.Samples[i].Value / Channel.Sensitivity1 * 1000;//--------Sensitivity---- mV to gs
                        }
                        else if (AiNo[j] == 2)
                        {
                            AccelData[i][j] = AcW.Samples[i].Value / Channel.Sensitivity2 * 1000;//--------Sensitivity---- mV to gs
                        }
                        else if (AiNo[j] == 3)
                        {
                            AccelData[i][j] = AcW.Samples[i].Value / Channel.Sensitivity3 * 1000;//--------Sensitivity---- mV to gs
                        }
                    }
                    j += 1;

                }
                // Hands back the same array object, not a copy, so the next read overwrites what
                // the caller holds.
                SpectrumData = AccelData;

                Err = 0;

            }
            catch (DaqException exc)
            {
                Err = -23;
                ErrCode = exc.Error;
                ErrMsg = exc.Message;
            }
            catch (Exception exc)
            {
                Err = -6;
                ErrCode = -6;
                ErrMsg = exc.Message;
            }

            return Err;
        }

        /// <summary>
        /// Does nothing if no task exists; clearing myTask makes GET_spectrum_data return 1 until
        /// OPEN runs again.
        /// </summary>
        public void CLOSE()
        {
            if (myTask == null)
                return;

            try
            {
                myTask.Stop();
                myTask.Dispose();
                myTask = null;
            }
            catch (Exception exc)
            {
                ErrMsg = exc.Message;
            }
        }

        /// <summary>
        /// Returns empty values and false while ErrCode is -1; otherwise returns the last stored
        /// message and code.
        /// </summary>
        public void GET_error_msg(out bool IsException, out string Msg, out int Code)
        {
            if (ErrCode == -1)
            {
                IsException = false;
                Msg = "";
                Code = 0;
            }
            else
            {
                IsException = true;
                Msg = ErrMsg;
                Code = ErrCode;
            }
        }


    }
}
