// Plain stand-in for Unity's engine part (Debug, Application, PlayerPrefs, LogType, attributes); not the engine.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public enum LogType
    {
        Error,
        Assert,
        Warning,
        Log,
        Exception
    }

    /// <summary>Prints one line each: `[log] ...`, `[warning] ...`, `[error] ...`.</summary>
    public static class Debug
    {
        /// <summary>
        /// Unity's Debug.Log records the message with a stack trace in its console and log file;
        /// this stub only writes one "[log]" line to Console.Out.
        /// </summary>
        public static void Log(object message) => Print("log", Text(message));

        public static void LogWarning(object message) => Print("warning", Text(message));

        public static void LogError(object message) => Print("error", Text(message));

        /// <summary>`[error] Type: message (at Class.Method)` with the method that threw.</summary>
        public static void LogException(Exception exception)
        {
            // Only the first frame of the exception's trace is named; Unity's LogException prints
            // the whole stack trace.
            var frame = new StackTrace(exception).GetFrame(0)?.GetMethod();
            var at = frame == null ? "" : " (at " + frame.DeclaringType?.Name + "." + frame.Name + ")";
            Print("error", exception.GetType().Name + ": " + exception.Message + at);
        }

        private static string Text(object message) => message == null ? "Null" : message.ToString();

        /// <summary>What every stand-in device prints: one line `[tag] text` on Console.Out.</summary>
        internal static void Print(string tag, string text) =>
            Console.Out.WriteLine("[" + tag + "] " + (text ?? "").Replace("\r\n", "\n").Replace("\n", " | "));
    }

    public enum SystemLanguage
    {
        Afrikaans, Arabic, Basque, Belarusian, Bulgarian, Catalan, Chinese, Czech, Danish, Dutch, English, Estonian, Faroese,
        Finnish, French, German, Greek, Hebrew, Hungarian, Icelandic, Indonesian, Italian, Japanese, Korean, Latvian, Lithuanian,
        Norwegian, Polish, Portuguese, Romanian, Russian, SerboCroatian, Slovak, Slovenian, Spanish, Swedish, Thai, Turkish,
        Ukrainian, Vietnamese, ChineseSimplified, ChineseTraditional, Unknown
    }

    public static class Application
    {
        /// <summary>`$GAME_SYSTEM_LANGUAGE` (a SystemLanguage name) if set, else the current UI culture's language, else English.</summary>
        public static SystemLanguage systemLanguage
        {
            get
            {
                // The language is read from an environment variable in this stub; Unity reports
                // the operating system's language.
                var fromEnvironment = Environment.GetEnvironmentVariable("GAME_SYSTEM_LANGUAGE");
                if (!string.IsNullOrEmpty(fromEnvironment) && Enum.TryParse(fromEnvironment.Trim(), true, out SystemLanguage language))
                {
                    return language;
                }

                var culture = CultureInfo.CurrentUICulture;
                while (!culture.IsNeutralCulture && !Equals(culture.Parent, CultureInfo.InvariantCulture) && !Equals(culture, CultureInfo.InvariantCulture))
                {
                    culture = culture.Parent;
                }

                var words = new StringBuilder();
                foreach (var ch in culture.EnglishName)
                {
                    if (char.IsLetter(ch)) words.Append(ch);
                }

                if (Enum.TryParse(words.ToString(), out language) ||
                    Enum.TryParse(culture.EnglishName.Split(' ')[0], out language))
                {
                    return language;
                }

                return SystemLanguage.English;
            }
        }

        /// <summary>
        /// A fixed value in this stub; Unity returns the application identifier set in the player
        /// settings.
        /// </summary>
        public static string identifier => "com.DefaultCompany.Game";

        /// <summary>Prints `[url] url`.</summary>
        public static void OpenURL(string url) => Debug.Print("url", url);
    }

    /// <summary>Kept in `$GAME_PLAYERPREFS` or `&lt;AppContext.BaseDirectory&gt;/playerprefs.txt`, written on every change.</summary>
    public static class PlayerPrefs
    {
        private static Dictionary<string, object> s_values;
        private static string s_path;

        private static string FilePath
        {
            get
            {
                var path = Environment.GetEnvironmentVariable("GAME_PLAYERPREFS");
                return string.IsNullOrEmpty(path) ? Path.Combine(AppContext.BaseDirectory, "playerprefs.txt") : path;
            }
        }

        private static Dictionary<string, object> Values
        {
            get
            {
                var path = FilePath;
                if (s_values == null || path != s_path)
                {
                    s_path = path;
                    s_values = Read(path);
                }

                return s_values;
            }
        }

        internal static void Forget() => s_values = null;

        public static int GetInt(string key, int defaultValue = 0) => Values.TryGetValue(key, out var v) && v is int i ? i : defaultValue;

        public static string GetString(string key, string defaultValue = "") => Values.TryGetValue(key, out var v) && v is string s ? s : defaultValue;

        public static void SetInt(string key, int value) => Set(key, value);

        public static void SetString(string key, string value) => Set(key, value ?? "");

        public static void DeleteAll() { Values.Clear(); Save(); }

        /// <summary>Lines of `key TAB type TAB value` (i or s; tabs, newlines and backslashes escaped).</summary>
        public static void Save()
        {
            var lines = new List<string>();
            foreach (var pair in Values)
            {
                string type = pair.Value is int ? "i" : "s";
                string value = System.Convert.ToString(pair.Value, CultureInfo.InvariantCulture);
                lines.Add(Escape(pair.Key) + "\t" + type + "\t" + Escape(value));
            }

            try
            {
                var directory = Path.GetDirectoryName(Path.GetFullPath(s_path));
                Directory.CreateDirectory(directory);
                File.WriteAllLines(s_path, lines);
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
            {
                Debug.LogError("PlayerPrefs: cannot write " + s_path + ": " + e.Message);
            }
        }

        /// <summary>
        /// Every Set writes the whole file straight away; Unity's PlayerPrefs keeps changes in
        /// memory until Save is called or the application quits.
        /// </summary>
        private static void Set(string key, object value) { Values[key] = value; Save(); }

        private static Dictionary<string, object> Read(string path)
        {
            var values = new Dictionary<string, object>();
            if (!File.Exists(path)) return values;

            foreach (var line in File.ReadAllLines(path))
            {
                var parts = line.Split('\t');
                if (parts.Length != 3) continue;

                var key = Unescape(parts[0]);
                var text = Unescape(parts[2]);
                if (parts[1] == "i" && int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out var i)) values[key] = i;
                else if (parts[1] == "s") values[key] = text;
            }

            return values;
        }

        private static string Escape(string s) => s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");

        private static string Unescape(string s)
        {
            var sb = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] == '\\' && i + 1 < s.Length)
                {
                    char next = s[++i];
                    sb.Append(next == 't' ? '\t' : next == 'n' ? '\n' : next == 'r' ? '\r' : next);
                }
                else sb.Append(s[i]);
            }

            return sb.ToString();
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute { }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HideInInspector : Attribute { }

    /// <summary>AddComponent adds the required type first when the object lacks it.</summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public RequireComponent(Type requiredComponent) { requiredType = requiredComponent; }

        public Type requiredType { get; }
    }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class SpaceAttribute : Attribute
    {
        public SpaceAttribute() : this(8f) { }

        public SpaceAttribute(float height) { this.height = height; }

        public float height { get; }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class TextAreaAttribute : Attribute
    {
        public TextAreaAttribute() : this(3, 3) { }

        public TextAreaAttribute(int minLines, int maxLines) { this.minLines = minLines; this.maxLines = maxLines; }

        public int minLines { get; }
        public int maxLines { get; }
    }
}
