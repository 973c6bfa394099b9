// Stand-in for the web server's command line configuration tool (appcmd.exe) that IISUtility.ModifyAppPoolParameter starts:
// "appcmd set apppool <pool> /<section>.<setting>:<value>" sets that setting of the pool in apppools.txt
// (pool, setting, value per line) in the folder IIS_STANDIN_DIR names, else the current folder.
using System;
using System.IO;
using System.Linq;

static class Program
{
    static int Main(string[] args)
    {
        int colon = args.Length == 4 ? args[3].IndexOf(':') : -1;
        if (args.Length != 4 || args[0] != "set" || args[1] != "apppool" || !args[3].StartsWith("/") || colon < 2)
        {
            Console.Error.WriteLine("usage: appcmd set apppool <pool> /<section>.<setting>:<value>");
            return 1;
        }
        string pool = args[2], setting = args[3].Substring(1, colon - 1), value = args[3].Substring(colon + 1);
        string file = Path.Combine(Environment.GetEnvironmentVariable("IIS_STANDIN_DIR") ?? ".", "apppools.txt");
        var lines = (File.Exists(file) ? File.ReadAllLines(file) : new string[0])
            .Where(l => !l.StartsWith(pool + "\t" + setting + "\t")).ToList();
        lines.Add(pool + "\t" + setting + "\t" + value);
        File.WriteAllLines(file, lines);
        Console.WriteLine("APPPOOL object \"" + pool + "\" changed: " + setting + "=" + value);
        return 0;
    }
}
