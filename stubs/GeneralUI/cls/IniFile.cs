// Stands in for the maker's GeneralUI library, which can't be had.
using System;
using System.Collections.Generic;
using System.IO;

namespace GeneralUI.cls
{
    /// <summary>
    /// Reads values from section [Data] of an INI file.
    /// </summary>
    public class ReadFileAtlas
    {
        private static ReadFileAtlas instance;

        public static ReadFileAtlas getInstance()
        {
            if (instance == null)
            {
                instance = new ReadFileAtlas();
            }
            return instance;
        }

        /// <summary>
        /// A missing file or key leaves value as it was.
        /// </summary>
        public void readDimeData<T>(ref T value, string key, string file)
        {
            if (!File.Exists(file))
            {
                return;
            }
            string section = null;
            foreach (string line in File.ReadAllLines(file))
            {
                string text = line.Trim();
                if (text.StartsWith("[") && text.EndsWith("]"))
                {
                    section = text.Substring(1, text.Length - 2);
                }
                else if ("Data".Equals(section, StringComparison.OrdinalIgnoreCase) && WriteFileAtlas.isKey(text, key))
                {
                    value = (T)Convert.ChangeType(text.Substring(text.IndexOf('=') + 1).Trim(), typeof(T));
                    return;
                }
            }
        }
    }

    public class WriteFileAtlas
    {
        /// <summary>
        /// Writes key=value into [section], replacing the key if present and creating the section
        /// and the file if absent; every other line is kept.
        /// </summary>
        public static void saveDimeIni<T>(string key, string section, ref T value, string file)
        {
            List<string> lines = File.Exists(file) ? new List<string>(File.ReadAllLines(file)) : new List<string>();
            string entry = key + "=" + value;
            int start = lines.FindIndex(l => l.Trim().Equals("[" + section + "]", StringComparison.OrdinalIgnoreCase));
            if (start < 0)
            {
                lines.Add("[" + section + "]");
                lines.Add(entry);
            }
            else
            {
                int end = start + 1;
                while (end < lines.Count && !lines[end].Trim().StartsWith("[") && !isKey(lines[end].Trim(), key))
                {
                    end++;
                }
                if (end < lines.Count && isKey(lines[end].Trim(), key))
                {
                    lines[end] = entry;
                }
                else
                {
                    lines.Insert(end, entry);
                }
            }
            File.WriteAllLines(file, lines);
        }

        internal static bool isKey(string line, string key)
        {
            int equals = line.IndexOf('=');
            return equals > 0 && line.Substring(0, equals).Trim().Equals(key, StringComparison.OrdinalIgnoreCase);
        }
    }
}
