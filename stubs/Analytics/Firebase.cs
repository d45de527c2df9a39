// Stand-in for the Firebase Analytics SDK for Unity (Firebase.Analytics); not the real SDK: it prints each event.
using System;
using System.Globalization;
using System.Linq;

namespace Firebase.Analytics
{
    public class Parameter
    {
        internal readonly string Name;
        internal readonly object Value;

        public Parameter(string parameterName, string parameterValue) { Name = parameterName; Value = parameterValue; }
        public Parameter(string parameterName, long parameterValue) { Name = parameterName; Value = parameterValue; }
        public Parameter(string parameterName, double parameterValue) { Name = parameterName; Value = parameterValue; }

        /// <summary>A double that came from a float prints as that float ("0.01", not "0.00999999977648258").</summary>
        internal string FormattedValue =>
            Value is double d && (double)(float)d == d
                ? ((float)d).ToString(CultureInfo.InvariantCulture)
                : Convert.ToString(Value, CultureInfo.InvariantCulture);
    }

    public static class FirebaseAnalytics
    {
        public const string EventViewItem = "view_item";
        public const string ParameterContent = "content";
        public const string ParameterContentType = "content_type";
        public const string ParameterCurrency = "currency";
        public const string ParameterValue = "value";

        private static bool _collectionEnabled = true;

        /// <summary>While collection is off, events are dropped (nothing printed).</summary>
        public static void SetAnalyticsCollectionEnabled(bool enabled) => _collectionEnabled = enabled;

        public static void LogEvent(string name) => LogEvent(name, new Parameter[0]);
        public static void LogEvent(string name, string parameterName, string parameterValue) => LogEvent(name, new Parameter(parameterName, parameterValue));
        public static void LogEvent(string name, string parameterName, int parameterValue) => LogEvent(name, new Parameter(parameterName, parameterValue));

        /// <summary>Prints `[firebase] name {key: value, ...}`.</summary>
        public static void LogEvent(string name, params Parameter[] parameters)
        {
            if (!_collectionEnabled) return;
            var items = (parameters ?? new Parameter[0]).Select(p => p.Name + ": " + p.FormattedValue);
            Console.Out.WriteLine("[firebase] " + name + " {" + string.Join(", ", items) + "}");
        }
    }
}
