// Stand-in for DesperateDevs.Logging (fabl loggers, levels, appenders, formatter); not the real library.
using System.Collections.Generic;

#pragma warning disable CS8981 // the real library names its static logger class in lower case: fabl

namespace DesperateDevs.Logging
{
    public enum LogLevel { On, Trace, Debug, Info, Warn, Error, Fatal, Off }

    public delegate void LogDelegate(Logger logger, LogLevel logLevel, string message);

    public class Logger
    {
        public event LogDelegate OnLog;

        public string name { get; }
        public LogLevel logLevel { get; set; }

        public Logger(string name) { this.name = name; }

        public void Debug(string message) => Log(LogLevel.Debug, message);
        public void Info(string message) => Log(LogLevel.Info, message);
        public void Warn(string message) => Log(LogLevel.Warn, message);
        public void Error(string message) => Log(LogLevel.Error, message);
        public void Fatal(string message) => Log(LogLevel.Fatal, message);

        void Log(LogLevel level, string message)
        {
            if (level >= logLevel) OnLog?.Invoke(this, level, message);
        }
    }

    /// <summary>The static logging front: named loggers that share the global level and appenders.</summary>
    public static class fabl
    {
        static readonly Dictionary<string, Logger> _loggers = new Dictionary<string, Logger>();
        static LogDelegate _appenders;
        static Logger _fabl;

        static Logger Default => _fabl ?? (_fabl = GetLogger("fabl"));

        public static void Debug(string message) => Default.Debug(message);
        public static void Info(string message) => Default.Info(message);
        public static void Warn(string message) => Default.Warn(message);
        public static void Error(string message) => Default.Error(message);
        public static void Fatal(string message) => Default.Fatal(message);

        public static Logger GetLogger(string name)
        {
            if (!_loggers.TryGetValue(name, out var logger))
            {
                // New loggers stay at LogLevel.On and pass every level; unlike the real fabl, no
                // global log level is applied to them.
                logger = new Logger(name);
                logger.OnLog += _appenders;
                _loggers.Add(name, logger);
            }
            return logger;
        }

        public static void AddAppender(LogDelegate appender)
        {
            _appenders += appender;
            foreach (var logger in _loggers.Values) logger.OnLog += appender;
        }

        public static void ResetAppenders()
        {
            foreach (var logger in _loggers.Values) logger.OnLog -= _appenders;
            _appenders = null;
        }
    }
}

namespace DesperateDevs.Logging.Formatters
{
    public class DefaultLogMessageFormatter
    {
        /// <summary>"[DEBUG] LoggerName: message".</summary>
        public string FormatMessage(Logger logger, LogLevel logLevel, string message)
        {
            return "[" + logLevel.ToString().ToUpperInvariant() + "] " + logger.name + ": " + message;
        }
    }
}
