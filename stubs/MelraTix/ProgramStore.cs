// Stands in for the MelraTix CNC runtime (MelraTix.exe): one machine's NC programs in one place (memory or its FTP
// folder), kept in memory by folder and name.
using System;
using System.Collections.Generic;
using System.Linq;

namespace MelraTix
{
    public class ProgramStore
    {
        public class NcFile
        {
            public string Folder, Name, Code;
            public DateTime Time;
        }

        readonly List<NcFile> files = new List<NcFile>();

        static string Folder(string folder)
        {
            return (folder ?? string.Empty).Replace('\\', '/').Trim('/');
        }

        public IEnumerable<NcFile> List(string folder)
        {
            return files.Where(f => f.Folder == Folder(folder)).OrderBy(f => f.Name);
        }

        // Sub-folders directly below a folder.
        public IEnumerable<string> Folders(string folder)
        {
            string prefix = Folder(folder) == string.Empty ? string.Empty : Folder(folder) + "/";
            return files.Where(f => f.Folder.StartsWith(prefix) && f.Folder.Length > prefix.Length)
                .Select(f => f.Folder.Substring(prefix.Length).Split('/')[0]).Distinct().OrderBy(n => n);
        }

        public NcFile Find(string folder, string name)
        {
            NcFile file = files.FirstOrDefault(f => f.Folder == Folder(folder) && f.Name == name);
            if (file == null) throw new ApiException(ErrCodes.NotFound);
            return file;
        }

        public void Save(string folder, string name, string code)
        {
            if (string.IsNullOrEmpty(name)) throw new ApiException(ErrCodes.BadPara);
            files.RemoveAll(f => f.Folder == Folder(folder) && f.Name == name);
            files.Add(new NcFile { Folder = Folder(folder), Name = name, Code = code ?? string.Empty, Time = DateTime.Now });
        }

        public void Delete(string folder, string name)
        {
            files.Remove(Find(folder, name));
        }
    }
}
