/*
 * Sends fabl log output to the Unity console. Initialize registers an appender that formats each
 * message with DefaultLogMessageFormatter and passes the result to Debug.Log. Every level goes
 * through Debug.Log, so fabl warnings and errors appear as ordinary console logs.
 */
using DesperateDevs.Logging;
using DesperateDevs.Logging.Formatters;
using UnityEngine;

public sealed class LoggingSystem : Entitas.IInitializeSystem
{
	readonly Contexts _contexts;

	public LoggingSystem(Contexts contexts) => _contexts = contexts;

	public void Initialize()
	{
		var formatter = new DefaultLogMessageFormatter();
		fabl.AddAppender(delegate(DesperateDevs.Logging.Logger logger, LogLevel level, string message) {
			Debug.Log(formatter.FormatMessage(logger, level, message));
		});
	}

	void OnLog(string condition, string stacktrace, LogType type)
	{
		switch (type)
		{
		case LogType.Log:
			fabl.Debug(condition);
			break;
		case LogType.Warning: {
			fabl.Warn(condition + "\n" + stacktrace);
			break;
		}
		case LogType.Error: {
			fabl.Error(condition + "\n" + stacktrace);
			break;
		}
		case LogType.Exception: {
			fabl.Fatal(condition + "\n" + stacktrace);
			break;
		}
		case LogType.Assert: {
			fabl.Info(condition);
			break;
		}
		}
	}
}
