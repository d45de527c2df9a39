// Stand-in for the Facebook SDK for Unity (Facebook.Unity: FB.Init, IsInitialized, LogAppEvent); not the real SDK: it prints each event.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Facebook.Unity
{
    public delegate void InitDelegate();

    public static class FB
    {
        public static bool IsInitialized { get; private set; }

        /// <summary>Initializes at once and then calls onInitComplete.</summary>
        public static void Init(InitDelegate onInitComplete = null)
        {
            if (!IsInitialized)
            {
                IsInitialized = true;
                Console.Out.WriteLine("[facebook] init");
            }

            onInitComplete?.Invoke();
        }

        /// <summary>Prints `[facebook] name {key: value, ...}`; valueToSum is shown as the "_valueToSum" parameter.</summary>
        public static void LogAppEvent(string logEvent, float? valueToSum = null, Dictionary<string, object> parameters = null)
        {
            if (!IsInitialized) throw new InvalidOperationException("Facebook object is not yet loaded. Did you call FB.Init()?");
            var items = (parameters ?? new Dictionary<string, object>()).Select(p => p.Key + ": " + Format(p.Value)).ToList();
            if (valueToSum.HasValue) items.Add("_valueToSum: " + Format(valueToSum.Value));
            Console.Out.WriteLine("[facebook] " + logEvent + " {" + string.Join(", ", items) + "}");
        }

        private static string Format(object value) => Convert.ToString(value, CultureInfo.InvariantCulture);
    }
}
