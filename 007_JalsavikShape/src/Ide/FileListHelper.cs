using System.Collections.Generic;
using System.IO;

namespace Jalsavik.Shape.Ide
{
    /// <summary>Collects the files of a set of folders (with their sub-folders).</summary>
    internal class FileListHelper
    {
        /// <summary>All files matching the pattern(s) in the existing folders, each once; missing folders are skipped.</summary>
        public List<string> GetFileListFromFolders(IEnumerable<string> folders, string pattern)
        {
            List<string> files = new List<string>();
            if (folders == null)
                return files;
            foreach (string folder in folders)
            {
                if (string.IsNullOrEmpty(folder) || !Directory.Exists(folder))
                    continue;
                // several patterns are separated by ';' ("*.iyReq ; *.xml")
                foreach (string part in (string.IsNullOrEmpty(pattern) ? "*" : pattern).Split(';'))
                {
                    if (part.Trim().Length == 0)
                        continue;
                    foreach (string file in Directory.GetFiles(folder, part.Trim(), SearchOption.AllDirectories))
                    {
                        string full = Path.GetFullPath(file);
                        if (!files.Contains(full))
                            files.Add(full);
                    }
                }
            }
            files.Sort();
            return files;
        }
    }
}
