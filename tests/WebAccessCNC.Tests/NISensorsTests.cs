/*
 * Tests the Accelerate_9234 sensor wrapper in four ways: scaling spectrum data by each channel's
 * sensitivity, listing the device's inputs, and reporting errors when it is opened with bad
 * settings. The Read helper runs one full open, read and close cycle, and checks that a read after
 * CLOSE returns 1 instead of 0.
 */
using NISensors;
using Xunit;

namespace WebAccessCNC.Tests
{
    public class NISensorsTests
    {
        /// <summary>
        /// Opens with a -5 to 5 range and the settings 128 and 12800, reads one block of spectrum
        /// data, closes, and returns the block.
        /// </summary>
        static double[][] Read(Accelerate_9234.PhysicalChannel channel)
        {
            var sensor = new Accelerate_9234();
            Assert.Equal(0, sensor.OPEN(channel, -5, 5, 128, 12800));
            double[][] data = null;
            Assert.Equal(0, sensor.GET_spectrum_data(ref data));
            sensor.CLOSE();
            Assert.Equal(1, sensor.GET_spectrum_data(ref data));
            return data;
        }

        [Fact]
        public void SpectrumOfTwoNonAdjacentChannelsUsesEachChannelsSensitivity()
        {
            // The reference read uses sensitivity 1000 on all four channels. The second read uses
            // 100 on AI0 and 50 on AI2, so its values must be the reference times 1000/100 = 10
            // and 1000/50 = 20.
            var volts = Read(new Accelerate_9234.PhysicalChannel { AI0 = true, AI1 = true, AI2 = true, AI3 = true, Sensitivity0 = 1000, Sensitivity1 = 1000, Sensitivity2 = 1000, Sensitivity3 = 1000 });
            var g = Read(new Accelerate_9234.PhysicalChannel { AI0 = true, AI2 = true, Sensitivity0 = 100, Sensitivity2 = 50 });

            Assert.Equal(128, g.Length);
            // Only the two enabled channels come back, so column 1 of g holds AI2 and not AI1.
            Assert.Equal(2, g[0].Length);
            // Makes sure AI2's reference holds a value above 1, so a wrong factor would not hide
            // behind small values.
            Assert.Contains(volts, v => v[2] > 1);
            for (int i = 0; i < g.Length; i++)
            {
                Assert.Equal(volts[i][0] * 10, g[i][0], 9);
                Assert.Equal(volts[i][2] * 20, g[i][1], 9);
            }
        }

        [Fact]
        public void ChannelsListsTheDevicesInputs()
        {
            string[] names = null;
            Assert.Equal(0, new Accelerate_9234().GET_channels(ref names));
            Assert.Equal(new[] { "Dev1/ai0", "Dev1/ai1", "Dev1/ai2", "Dev1/ai3" }, names);
        }

        [Theory]
        [InlineData(true, 2.0, 2.0, "range")]
        [InlineData(false, -5.0, 5.0, "channel")]
        public void OpenWithBadSettingsReportsTheDeviceError(bool ai1, double min, double max, string word)
        {
            var sensor = new Accelerate_9234();
            // Both an empty range (min equals max) and a call with no enabled channel must return
            // -23.
            Assert.Equal(-23, sensor.OPEN(new Accelerate_9234.PhysicalChannel { AI1 = ai1, Sensitivity1 = 100 }, min, max, 128, 12800));
            sensor.GET_error_msg(out bool isException, out string msg, out int code);
            Assert.True(isException);
            Assert.True(code < -1);
            Assert.Contains(word, msg);
            sensor.CLOSE();
        }
    }
}
