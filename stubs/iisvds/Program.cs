// Stand-in for the old web server's virtual directory tool (iisvds.exe) that IISUtility.CreateVirtualDirForOldIIS starts:
// "iisvds -c <name> <physical path> <application name>" adds (or replaces) the application /<name> in the fastcgi
// application list (apps.webapp in the folder IIS_STANDIN_DIR names, else the current folder) that the fastcgi server
// reads with --appconfigfile.
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;

static class Program
{
    static int Main(string[] args)
    {
        if (args.Length != 4 || args[0] != "-c")
        {
            Console.Error.WriteLine("usage: iisvds -c <name> <physical path> <application name>");
            return 1;
        }
        string vpath = "/" + args[1], path = Path.GetFullPath(args[2]);
        if (!Directory.Exists(path))
        {
            Console.Error.WriteLine("physical path not found: " + path);
            return 2;
        }
        string file = Path.Combine(Environment.GetEnvironmentVariable("IIS_STANDIN_DIR") ?? ".", "apps.webapp");
        XElement apps = File.Exists(file) ? XElement.Load(file) : new XElement("apps");
        apps.Elements("web-application").Where(a => (string)a.Element("vpath") == vpath).Remove();
        apps.Add(new XElement("web-application",
            new XElement("name", args[3]), new XElement("vpath", vpath), new XElement("path", path), new XElement("enabled", "true")));
        apps.Save(file);
        Console.WriteLine("virtual directory " + vpath + " -> " + path);
        return 0;
    }
}
