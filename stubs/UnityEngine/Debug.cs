// Stand-in for the Unity engine: Debug (writes to the console and raises Application.logMessageReceived).
using System;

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

	public static class Debug
	{
		public static void Log(object message) { Write(LogType.Log, message); }

		public static void LogWarning(object message) { Write(LogType.Warning, message); }

		public static void LogWarningFormat(string format, params object[] args) { Write(LogType.Warning, string.Format(format, args)); }

		public static void LogError(object message) { Write(LogType.Error, message); }

		/// <summary>
		/// The context object is ignored in this stub; Unity uses it to link the message to that
		/// object.
		/// </summary>
		public static void LogError(object message, Object context) { Write(LogType.Error, message); }

		public static void LogException(Exception exception) { Write(LogType.Exception, exception); }

		public static void Assert(bool condition)
		{
			if (!condition)
				Write(LogType.Assert, "Assertion failed");
		}

		public static void Assert(bool condition, object message)
		{
			if (!condition)
				Write(LogType.Assert, message);
		}

		static void Write(LogType type, object message)
		{
			string text = message == null ? "Null" : message.ToString();
			string stack = "";
			Exception exception = message as Exception;
			if (exception != null)
			{
				stack = exception.StackTrace ?? "";
				text = exception.GetType().Name + ": " + exception.Message;
			}
			if (type == LogType.Log)
				Console.Out.WriteLine(text);
			else
				Console.Error.WriteLine(type + ": " + (exception != null ? exception.ToString() : text));
			Application.RaiseLog(text, stack, type);
		}
	}
}
