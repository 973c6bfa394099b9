// Stand-in for the framework's web registration tool (aspnet_regiis.exe) that IISUtility.AssignAppPoolForOldIIS starts
// from the framework version's folder: "aspnet_regiis -s <metabase path>" records that path as served by that version
// (the name of the folder it runs in) in scriptmaps.txt in the folder IIS_STANDIN_DIR names, else the current folder.
using System;
using System.IO;
using System.Linq;

static class Program
{
    static int Main(string[] args)
    {
        if (args.Length != 2 || args[0] != "-s")
        {
            Console.Error.WriteLine("usage: aspnet_regiis -s <metabase path>");
            return 1;
        }
        string version = Path.GetFileName(Environment.CurrentDirectory.TrimEnd(Path.DirectorySeparatorChar));
        string file = Path.Combine(Environment.GetEnvironmentVariable("IIS_STANDIN_DIR") ?? ".", "scriptmaps.txt");
        var lines = (File.Exists(file) ? File.ReadAllLines(file) : new string[0]).Where(l => l.Split('\t')[0] != args[1]).ToList();
        lines.Add(args[1] + "\t" + version);
        File.WriteAllLines(file, lines);
        Console.WriteLine(args[1] + " -> " + version);
        return 0;
    }
}
