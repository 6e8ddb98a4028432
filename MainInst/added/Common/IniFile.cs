// Reads the wizard's INI files (MainInst.ini and the model INI), written from its callers.
using System;
using System.Collections.Generic;
using System.IO;

namespace MainInst.Common
{
    /// <summary>
    /// Sections and keys are matched without regard to case, as Windows does; a missing file reads as empty.
    /// </summary>
    class IniFile
    {
        private readonly Dictionary<string, Dictionary<string, string>> sections =
            new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);

        public IniFile(string path)
        {
            if (!File.Exists(path))
            {
                return;
            }

            Dictionary<string, string> current = null;
            foreach (string raw in File.ReadAllLines(path))
            {
                string line = raw.Trim();
                if (line.Length == 0 || line.StartsWith(";"))
                {
                    continue;
                }
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    string name = line.Substring(1, line.Length - 2).Trim();
                    if (!sections.TryGetValue(name, out current))
                    {
                        current = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                        sections.Add(name, current);
                    }
                    continue;
                }
                int eq = line.IndexOf('=');
                if (current != null && eq > 0)
                {
                    string key = line.Substring(0, eq).Trim();
                    if (!current.ContainsKey(key))
                    {
                        current.Add(key, line.Substring(eq + 1).Trim());
                    }
                }
            }
        }

        /// <summary>
        /// The keys and values of one section, in file order; empty when the section is absent.
        /// </summary>
        public Dictionary<string, string> EnumKeyValues(string section)
        {
            Dictionary<string, string> values;
            return sections.TryGetValue(section, out values)
                ? new Dictionary<string, string>(values, StringComparer.OrdinalIgnoreCase)
                : new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        }

        public IEnumerable<string> EnumSections()
        {
            return sections.Keys;
        }

        /// <summary>
        /// One value; empty when the section or key is absent.
        /// </summary>
        public string this[string section, string key]
        {
            get
            {
                string value;
                Dictionary<string, string> values;
                return sections.TryGetValue(section, out values) && values.TryGetValue(key, out value) ? value : string.Empty;
            }
        }
    }
}
