/*
 * Describes file types to recognise. Each FileContent has an on/off flag, a name, file extensions,
 * strings and byte patterns, where each pattern pairs an offset with a bytes string. New entries
 * start enabled, with empty lists and offset 0.
 */
using System.Collections.Generic;
namespace Quasavia.Wfp.Data
{
    public class FileContentPattern
    {
        public int offset { get; set; }
        public string bytes { get; set; }

        public FileContentPattern()
        {
            offset = 0;
            bytes = "";
        }
    }

    public class FileContent
    {
        public string id { get; set; }
        public bool enable { get; set; }
        public string name { get; set; }
        public List<string> extensions { get; set; }
        public List<string> strings { get; set; }
        public List<FileContentPattern> patterns { get; set; }

        public FileContent()
        {
            enable = true;
            id = "";
            name = "";
            extensions = new List<string>();
            strings = new List<string>();
            patterns = new List<FileContentPattern>();
        }
    }
}
