// Stand-in for DesperateDevs.Serialization's Properties ("key = value" lines); not the real library.
using System;
using System.Collections.Generic;
using System.Linq;

namespace DesperateDevs.Serialization
{
    public class Properties
    {
        readonly Dictionary<string, string> _dict = new Dictionary<string, string>();

        /// <summary>Parses "key = value" lines; blank lines and lines starting with '#' are skipped.</summary>
        public Properties(string properties)
        {
            var lines = (properties ?? string.Empty).Split(new[] { "\r\n", "\n", "\r" }, StringSplitOptions.None);
            foreach (var raw in lines)
            {
                var line = raw.Trim();
                if (line.Length == 0 || line.StartsWith("#")) continue;
                var eq = line.IndexOf('=');
                if (eq < 0) continue;
                _dict[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
            }
        }

        public string[] keys => _dict.Keys.ToArray();

        public bool HasKey(string key) => _dict.ContainsKey(key);

        public string this[string key]
        {
            get => _dict[key];
            set => _dict[key] = value;
        }
    }
}
