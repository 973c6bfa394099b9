using System;
using System.IO;
using WebAccessCNC.Models;
using Xunit;

namespace WebAccessCNC.Tests
{
    /// <summary>LNC mode against the controller library stand-in (libscif.so) and the Recon helper stand-in.</summary>
    [Collection(ScadaNode.Collection)]
    public class LNCTests
    {
        /// <summary>Points the library stand-in at a controller table of these lines (read at each scif_Init).</summary>
        static void UseControllers(params string[] lines)
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "lnc-controllers.txt");
            File.WriteAllLines(path, lines);
            Environment.SetEnvironmentVariable("SCIF_CONTROLLERS", path);
        }

        [Fact]
        public void ReconDeviceDecodesTypeAndNameWords()
        {
            UseControllers(
                "127.0.0.31 0 A R288700=0x02000000 R81542=0x31304D4C",
                "127.0.0.32 0 B R288700=0x0C340000 R81542=0x00004241",   // bytes of the high half swap: 0x340C, first digit 1
                "127.0.0.33 0 C R288700=0x09000000 R81542=0");           // 9 names no type
            var setting = new scif_dll.DLL_USE_SETTING { SoftwareType = 2, TalkInfoNum = 20, MemSizeR = 1024 * 1024 * 6 };
            Assert.Equal(scif_dll.View.SCIF_SUCCESS, scif_dll.scif_Init(ref setting, 1111, scif_dll.MyApi.SECURITYCODE));
            try
            {
                var expected = new[] { (LNCDeviceType.Milling, "LM01"), (LNCDeviceType.Lathe, "AB"), (LNCDeviceType.None, "") };
                for (int i = 0; i < expected.Length; i++)
                {
                    var device = new LNCReconDevice((sbyte)i, "127.0.0.3" + (i + 1));
                    Assert.True(device.Connect());
                    device.GetDeviceInfo();
                    Assert.Equal(expected[i], (device.Type, device.Name));
                }
            }
            finally
            {
                scif_dll.scif_Destroy();
            }
        }
    }
}
