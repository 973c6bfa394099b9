/*
 * Checks that the StructMsg serialization binders of EvriLin and MitsubishiProxyLib turn their
 * plc_status type names back into the types. It also checks that a plc_status, arrays included,
 * survives a BinaryFormatter round trip through each binder.
 */
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using Xunit;

namespace WebAccessCNC.Tests
{
    public class StructMsgTests
    {
        /// <summary>
        /// Serializes with a plain formatter and deserializes with one that has the binder, so the
        /// binder decides which type each stored type name becomes.
        /// </summary>
        static T RoundTrip<T>(T value, System.Runtime.Serialization.SerializationBinder binder)
        {
            using (var ms = new MemoryStream())
            {
                new BinaryFormatter().Serialize(ms, value);
                // Serialize leaves the stream at its end, so it is rewound before reading.
                ms.Position = 0;
                return (T)new BinaryFormatter { Binder = binder }.Deserialize(ms);
            }
        }

        [Fact]
        public void EvriLinBinderRoundTripsPlcStatus()
        {
            var binder = new EvriLin.StructMsg();
            // A nested type is named with '+', as in Type.FullName.
            Assert.Equal(typeof(EvriLin.StructMsg.plc_status), binder.BindToType("EvriLin", "EvriLin.StructMsg+plc_status"));
            var sent = new EvriLin.StructMsg.plc_status { Addr = "D", PlcStart = 100, PlcEnd = 102, PlcType = 2, PlcDataI = new[] { 7, -8, 9 }, PlcDataD = new[] { 1.5 } };
            var got = RoundTrip(sent, binder);
            Assert.Equal("D", got.Addr);
            Assert.Equal(102, got.PlcEnd);
            Assert.Equal(sent.PlcDataI, got.PlcDataI);
            Assert.Equal(sent.PlcDataD, got.PlcDataD);
        }

        [Fact]
        public void MitsubishiBinderRoundTripsPlcStatus()
        {
            var binder = new MitsubishiProxyLib.StructMsg();
            Assert.Equal(typeof(MitsubishiProxyLib.StructMsg.plc_status), binder.BindToType("MitsubishiProxyLib", "MitsubishiProxyLib.StructMsg+plc_status"));
            // A name the binder does not know gives null, and BinaryFormatter then falls back to
            // its own type lookup.
            Assert.Null(binder.BindToType("Other", "Other.Type"));
            var sent = new MitsubishiProxyLib.StructMsg.plc_status { Addr = "M", PlcStart = 0, PlcEnd = 3, PlcDataS = new short[] { 1, 2, 3, 4 } };
            var got = RoundTrip(sent, binder);
            Assert.Equal("M", got.Addr);
            Assert.Equal(sent.PlcDataS, got.PlcDataS);
        }
    }
}
