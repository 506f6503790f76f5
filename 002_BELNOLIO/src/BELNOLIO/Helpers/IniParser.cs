/*
 * Parses an ini file into a case-insensitive map of sections, each a case-insensitive map of keys
 * to values, and answers lookups from that map. SaveSettings rewrites the whole file from the same
 * map. The constructor sends every parsed line through AddSetting, so loaded values and later
 * additions share one store. SaveSettings writes only what that store holds, so comment lines read
 * from the file are not written back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace BELNOLIO.Helpers
{
    /// <summary>
    /// Reads and writes an ini file of [section] key=value lines. Sections and keys ignore case.
    /// With load true the file is read at once (and must exist); with false the parser starts
    /// empty, so SaveSettings writes only what AddSetting was given.
    /// </summary>
    public class IniParser
    {
        private readonly string iniFilePath;
        /// <summary>
        /// Keys that come before any section header live under the empty section name, which
        /// SaveSettings writes without a header line.
        /// </summary>
        private readonly Dictionary<string, Dictionary<string, string>> sections =
            new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);

        public IniParser(string iniPath, bool load = true)
        {
            iniFilePath = iniPath;
            // With load false no file is read here, so the path need not exist until SaveSettings.
            if (!load)
                return;

            string section = string.Empty;
            foreach (var raw in File.ReadAllLines(iniPath, Encoding.Default))
            {
                var line = raw.Trim();
                if (line.Length == 0 || line.StartsWith(";"))
                    continue;
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    section = line.Substring(1, line.Length - 2).Trim();
                    continue;
                }
                // Only the first '=' splits the line, so a value may itself contain '='. The key
                // is trimmed but the value is not, so "Name = Ab" gives key "Name" and value "
                // Ab".
                int eq = line.IndexOf('=');
                // A line without '=' is kept as a key with a null value, which SaveSettings writes
                // back as the bare key.
                if (eq < 0)
                    AddSetting(section, line, null);
                else
                    AddSetting(section, line.Substring(0, eq).Trim(), line.Substring(eq + 1));
            }
        }

        /// <summary>
        /// Null when the section or key is missing.
        /// </summary>
        public string GetSetting(string sectionName, string settingName)
        {
            Dictionary<string, string> keys;
            string value;
            if (sections.TryGetValue(sectionName ?? string.Empty, out keys) && keys.TryGetValue(settingName, out value))
                return value;
            return null;
        }

        public void AddSetting(string sectionName, string settingName, string settingValue)
        {
            Dictionary<string, string> keys;
            if (!sections.TryGetValue(sectionName ?? string.Empty, out keys))
                sections[sectionName ?? string.Empty] = keys = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            // A repeated key overwrites the earlier value, so the last occurrence in the file
            // wins.
            keys[settingName] = settingValue;
        }

        public void SaveSettings()
        {
            var sb = new StringBuilder();
            foreach (var section in sections)
            {
                if (section.Key.Length > 0)
                    sb.AppendLine("[" + section.Key + "]");
                foreach (var key in section.Value)
                    sb.AppendLine(key.Value == null ? key.Key : key.Key + "=" + key.Value);
                sb.AppendLine();
            }
            File.WriteAllText(iniFilePath, sb.ToString(), Encoding.Default);
        }
    }
}
