// Stand-in for the outside library CommonLibrary: INI file readers. RegIniFile reads a given file
// ("[Section]" lines, "key=value" lines, names matched without regard to case); IniFile is the
// program's language file, Languages/<file> beside the exe, read through a RegIniFile.
using System;
using System.IO;

namespace CommonLibrary
{
    public class RegIniFile
    {
        private readonly string path;

        public RegIniFile(string path)
        {
            this.path = path;
        }

        /// <summary>
        /// The value of key in section, or defaultValue when the file, section or key is missing.
        /// </summary>
        public string IniReadValue(string section, string key, string defaultValue)
        {
            if (!File.Exists(path))
                return defaultValue;
            bool inSection = false;
            foreach (string raw in File.ReadAllLines(path))
            {
                string line = raw.Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                    inSection = string.Equals(line.Substring(1, line.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase);
                else if (inSection)
                {
                    int eq = line.IndexOf('=');
                    if (eq > 0 && string.Equals(line.Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase))
                        return line.Substring(eq + 1).Trim();
                }
            }
            return defaultValue;
        }
    }

    public static class IniFile
    {
        /// <summary>
        /// The language file's name as given to SetPath (null until then).
        /// </summary>
        internal static string languageFile;
        private static RegIniFile file;

        public static void SetPath(string languageFile)
        {
            IniFile.languageFile = languageFile;
            file = new RegIniFile(Path.Combine(System.Windows.Forms.Application.StartupPath, "Languages", languageFile));
        }

        public static string IniReadValue(string section, string key, string defaultValue)
        {
            return file == null ? defaultValue : file.IniReadValue(section, key, defaultValue);
        }
    }
}
