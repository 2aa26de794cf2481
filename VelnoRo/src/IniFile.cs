/*
 * Reads and writes the client's INI file, config.ini beside the executable: [SECTION] lines and
 * key=value lines. A missing file or key reads as the default.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace VelnoRo
{
    public class IniFile
    {
        public static string FileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config.ini");

        private static readonly object locker = new object();

        public static string ReadIniData(string section, string key, string noText)
        {
            lock (locker)
            {
                if (!File.Exists(FileName)) return noText;
                string current = null;
                foreach (string raw in File.ReadAllLines(FileName, Encoding.UTF8))
                {
                    string line = raw.Trim();
                    if (line.StartsWith("[") && line.EndsWith("]"))
                        current = line.Substring(1, line.Length - 2).Trim();
                    else if (string.Equals(current, section, StringComparison.OrdinalIgnoreCase) && line.IndexOf('=') > 0
                        && string.Equals(line.Substring(0, line.IndexOf('=')).Trim(), key, StringComparison.OrdinalIgnoreCase))
                        return line.Substring(line.IndexOf('=') + 1).Trim();
                }
                return noText;
            }
        }

        public static bool WriteIniData(string section, string key, string value)
        {
            lock (locker)
            {
                List<string> lines = File.Exists(FileName) ? new List<string>(File.ReadAllLines(FileName, Encoding.UTF8)) : new List<string>();
                string current = null;
                int sectionEnd = -1;
                for (int i = 0; i < lines.Count; i++)
                {
                    string line = lines[i].Trim();
                    if (line.StartsWith("[") && line.EndsWith("]"))
                    {
                        current = line.Substring(1, line.Length - 2).Trim();
                        if (string.Equals(current, section, StringComparison.OrdinalIgnoreCase)) sectionEnd = i + 1;
                    }
                    else if (string.Equals(current, section, StringComparison.OrdinalIgnoreCase))
                    {
                        if (line.IndexOf('=') > 0 && string.Equals(line.Substring(0, line.IndexOf('=')).Trim(), key, StringComparison.OrdinalIgnoreCase))
                        {
                            lines[i] = key + "=" + value;
                            File.WriteAllLines(FileName, lines.ToArray(), Encoding.UTF8);
                            return true;
                        }
                        if (line.Length > 0) sectionEnd = i + 1;
                    }
                }
                if (sectionEnd < 0)
                {
                    lines.Add("[" + section + "]");
                    sectionEnd = lines.Count;
                }
                lines.Insert(sectionEnd, key + "=" + value);
                File.WriteAllLines(FileName, lines.ToArray(), Encoding.UTF8);
                return true;
            }
        }
    }
}
