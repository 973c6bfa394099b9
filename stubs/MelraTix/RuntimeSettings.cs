// Stands in for the MelraTix CNC runtime (MelraTix.exe): reads the runtime's settings XML, the file the settings program
// (WebAccessCNC.DeviceSetting) edits: root MelraTixSet, PlugInSet (StartXmlPort, ConnectPwd, WritePwd) and one CNC entry per machine.
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Linq;

namespace MelraTix
{
    public class RuntimeSettings
    {
        public int StartXmlPort { get; set; }
        public string ConnectPwd { get; set; }
        public string WritePwd { get; set; }
        public List<MachineSetting> Machines { get; } = new List<MachineSetting>();

        public class MachineSetting
        {
            public string No, Name, CncType, IP, Controller;
            public int Port;
            public bool Connected, IsFtp;
        }

        public static RuntimeSettings Load(string path)
        {
            XDocument doc;
            using (var reader = XmlReader.Create(path, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
                doc = XDocument.Load(reader);
            XElement plugIn = doc.Root.Descendants("PlugInSet").FirstOrDefault() ?? new XElement("PlugInSet");
            var settings = new RuntimeSettings
            {
                StartXmlPort = int.Parse(Text(plugIn, "StartXmlPort", "0")),
                ConnectPwd = Text(plugIn, "ConnectPwd", ""),
                WritePwd = Text(plugIn, "WritePwd", ""),
            };
            foreach (XElement cnc in doc.Root.Descendants("CNC"))
            {
                settings.Machines.Add(new MachineSetting
                {
                    No = Text(cnc, "NO", (settings.Machines.Count + 1).ToString()),
                    Name = Text(cnc, "MachineName", ""),
                    CncType = Text(cnc, "CNCTYPE", ""),
                    IP = Text(cnc, "IP", ""),
                    Port = int.TryParse(Text(cnc, "PORT", "0"), out int port) ? port : 0,
                    Controller = Text(cnc, "CONTROLLER", ""),
                    Connected = IsOn(Text(cnc, "SelectMac", "0")),
                    IsFtp = IsOn(Text(cnc, "IsFTP", "0")),
                });
            }
            return settings;
        }

        static string Text(XElement parent, string name, string fallback)
        {
            XElement e = parent.Element(name);
            return e == null ? fallback : e.Value.Trim();
        }

        static bool IsOn(string value)
        {
            return value == "1" || value.ToLowerInvariant() == "true";
        }
    }
}
