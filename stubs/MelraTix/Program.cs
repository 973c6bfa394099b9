// Stands in for the MelraTix CNC runtime (MelraTix.exe), the gateway between the web app and the CNC machines.
// Usage: MelraTix.exe [settings.xml]; without an argument the path is the registry value PMC_MelraTix/NoUI_FilePath
// (the one the settings program reads). Listens on 127.0.0.1 only; stops on a line "q" or when it is killed.
using System;
using System.IO;
using System.Threading;
using WebAccessSDK;

namespace MelraTix
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            string path = args.Length > 0 ? args[0] : RegistryHelper.GetRegistrySetting<string>("PMC_MelraTix", "NoUI_FilePath", "");
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
            {
                Console.Error.WriteLine("MelraTix: settings XML not found (argument or PMC_MelraTix/NoUI_FilePath): " + path);
                return 1;
            }
            using (var runtime = new Runtime(RuntimeSettings.Load(path)))
            {
                runtime.Start();
                Console.WriteLine("MelraTix: gateway 127.0.0.1:{0}", runtime.Settings.StartXmlPort);
                foreach (Machine machine in runtime.Machines)
                    Console.WriteLine("MelraTix: {0} on 127.0.0.1:{1}", machine.Setting.Name, machine.PlugInPort);
                string line;
                while ((line = Console.In.ReadLine()) != null)
                    if (line.Trim() == "q") return 0;
                Thread.Sleep(Timeout.Infinite);
            }
            return 0;
        }
    }
}
