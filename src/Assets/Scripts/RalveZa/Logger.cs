using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace RalveZa
{
	/// <summary>
	/// A simple but advanced replacement for Unity's debug.
	/// 
	/// Supports better output to console with output to Unity output and a filter system.
	/// </summary>
	/// <example><![CDATA[
	/// Set up levels that are always output
	/// Logger.SetIncludeLevels(10, 12, 444);
	/// 
	/// Output string message with context
	/// Logger.Log("Foo Bar", objectContext); // null context not needed
	/// 
	/// Output string message with an object as a message
	/// Logger.Log(someMessage);
	/// 
	/// Debug the string message with an object as the message
	/// Logger.Debug(someMessage);
	/// 
	/// Info the string message with an object as the message
	/// Logger.Info(someObjectMessage);
	/// 
	/// Create a custom logger level
	/// LoggerLevel fooLevel = new LoggerLevel("FOO", 9, "70FFFF");
	/// Output with custom level
	/// Logger.Log(someMessage, objectContext, fooLevel); // null context not needed
	/// 
	/// Implicit create and output a custom levelled logger 
	/// Logger.Log("Foo Bar", new LoggerLevel("BAR", 8, "70FFFF"));
	///]]></example>
	public static class Logger
	{
		/// <summary>
		/// An empty filter list lets every level through. A non-empty one acts as a whitelist for
		/// levels that are not in includeLevels.
		/// </summary>
		private static List<int> filterLevels;
		/// <summary>
		/// Levels in this list are always output and skip the enabled flag, the filter and the
		/// exclude list. The default is FATAL, ERROR and WARN.
		/// </summary>
		private static List<int> includeLevels;
		/// <summary>
		/// Checked after the filter, so a level that is both filtered in and excluded is dropped.
		/// </summary>
		private static List<int> excludeLevels;

		/// <summary>
		/// When false, only levels in includeLevels are output. With the defaults, warnings, errors
		/// and fatals still reach the console.
		/// </summary>
		private static bool _enabled;
		public static bool enabled
		{
			get
			{
				return _enabled;
			}

			set
			{
				_enabled = value;
			}
		}

		/// <summary>
		/// When true, each line starts with the local time in dateTimeFormat followed by ": ".
		/// </summary>
		private static bool _showDateTime;
		public static bool showDateTime
		{
			get
			{
				return _showDateTime;
			}

			set
			{
				_showDateTime = value;
			}
		}

		/// <summary>
		/// Passed to DateTime.ToString. An invalid pattern throws a FormatException only when a
		/// message is output with showDateTime on.
		/// </summary>
		private static string _dateTimeFormat;
		public static string dateTimeFormat
		{
			get
			{
				return _dateTimeFormat;
			}

			set
			{
				_dateTimeFormat = value;
			}
		}

		/// <summary>
		/// Initializes the <see cref="Logger"/> class.
		/// </summary>
		static Logger()
		{
			// Nothing to filter off happens with out this line
			filterLevels = new List<int>();
			// Good settings for debug mode
			includeLevels = new List<int> { LoggerLevel.FATAL.level, LoggerLevel.ERROR.level, LoggerLevel.WARN.level };
			// Nothing to exclude happens with out this line
			excludeLevels = new List<int>();

			enabled = true;
			showDateTime = false;
			dateTimeFormat = "yyyy-MM-dd HH:mm:ss:fff";
		}

		/// <summary>
		/// Only the levels specified will be output to the console
		/// </summary>
		/// <example>
		/// SetFilterLevels(1, 2, 3);
		/// SetFilterLevels(Something.LEVEL, Something.LEVEL);
		/// </example>
		/// <param name="levels">array of leves</param>
		public static void SetFilterLevels(params int[] levels)
		{
			// Replaces the previous list rather than adding to it. Calling with no arguments
			// clears the filter so all levels pass. A null array throws ArgumentNullException.
			filterLevels = new List<int>(levels);
		}

		/// <summary>
		/// Only the levels specified will be output to the console, formated as a range
		/// </summary>
		/// <example>
		/// SetFilterLevels("12, 20-23"); // Outputs 12, 20, 21, 22, 23
		/// </example>
		/// <param name="levels">range string</param>
		public static void SetFilterLevels(string levels)
		{
			// ToList parses the whole string before the assignment, so a malformed string throws
			// and the previous filter stays in place. An empty string does not parse; use the
			// params overload with no arguments to clear.
			filterLevels = RangeUtil.GetRange(levels).ToList<int>();
		}

		/// <summary>
		/// Adds additional levels to those output.
		/// </summary>
		/// <example>
		/// SetIncludeLevels(10, 12, 14);
		/// </example>
		/// <param name="levels">array of leves</param>
		public static void SetIncludeLevels(params int[] levels)
		{
			// Replaces the whole include list, including the default FATAL, ERROR and WARN. List
			// them again to keep them always shown.
			includeLevels = new List<int>(levels);
		}

		/// <summary>
		/// Adds additional levels to those output formated as a range
		/// </summary>
		/// <example>
		/// SetIncludeLevels("10, 12-14"); // Outputs 10, 12, 13, 14
		/// </example>
		/// <param name="levels">range string</param>
		public static void SetIncludeLevels(string levels)
		{
			// A malformed string throws before the assignment, so the old list stays.
			includeLevels = RangeUtil.GetRange(levels).ToList<int>();
		}

		/// <summary>
		/// Levels specified will be excluded from output
		/// </summary>
		/// <example>
		/// SetExcludeLevels(45, 13);
		/// </example>
		/// <param name="levels">array of levels</param>
		public static void SetExcludeLevels(params int[] levels) 
		{
			// Replaces the previous exclude list. Excluding a level has no effect while it is also
			// in the include list.
			excludeLevels = new List<int>(levels);
		}

		/// <summary>
		/// Levels specified will be excluded from output, formated as a range
		/// </summary>
		/// <example>
		/// SetExcludeLevels("45, 13-15"); // Excludes 45, 13, 14, 15
		/// </example>
		/// <param name="levels">range strings</param>
		public static void SetExcludeLevels(string levels) 
		{
			excludeLevels = RangeUtil.GetRange(levels).ToList<int>();
		}

		/// <summary>
		/// Logs something to Debug.Log()
		/// </summary>
		/// <param name="message">message to log. anything can be a message as it is converted to a string by calling message.ToString()</param>
		/// <param name="context">found in Debug.Log(). defaults to null</param>
		public static void Log(object message, UnityEngine.Object context, LoggerLevel level = null)
		{
			// A null level falls back to LOG, so the message goes out at level 10 through
			// Debug.Log.
			level = level != null ? level : LoggerLevel.LOG;
			Output(message, context, level);
		}

		/// <summary>
		/// Logs something to Debug.Log()
		/// </summary>
		/// <param name="message">message to log. anything can be a message as it is converted to a string by calling message.ToString()</param>
		public static void Log(object message, LoggerLevel level = null)
		{
			Log(message, null, level);
		}

		/// <summary>
		/// Logs a debug message with optional context. It is output to the console via Unity the same as Log()
		/// but with a different id
		/// </summary>
		/// <param name="message">message to log. anything can be a message as it is converted to a string by calling message.ToString()</param>
		/// <param name="context">found in Debug.Log(). defaults to null</param>
		public static void Debug(object message, UnityEngine.Object context)
		{
			Output(message, context, LoggerLevel.DEBUG);
		}

		/// <summary>
		/// Logs a debug message with no context. It is output to the console via Unity and has the same
		/// behavior as debug.Log(). Included to make code reading easier and because people might forget to
		/// refactor to this function. LevelID = 11
		/// </summary>
		/// <param name="message">message to log. anything can be a message as it is converted to a string by calling message.ToString()</param>
		public static void Debug(object message)
		{
			Debug(message, null);
		}

		/// <summary>
		/// Logs a info message with optional context. It is output to the console via Unity the same as Log()
		/// but with a different id and color. LevelID = 12
		/// </summary>
		/// <param name="message">message to log. anything can be a message as it is converted to a string by calling message.ToString()</param>
		/// <param name="context">found in Debug.Log(). defaults to null</param>
		public static void Info(object message, UnityEngine.Object context)
		{
			Output(message, context, LoggerLevel.INFO);
		}

		/// <summary>
		/// Logs a info message with no context. Unessasarry but is included for consistency
		/// </summary>
		/// <param name="message">message to log. anything can be a message as it is converted to a string by calling message.ToString()</param>
		public static void Info(object message)
		{
			Info(message, null);
		}

		/// <summary>
		/// Logs a warn message with optional context. It is output to the console via Unity as a Unity Warn
		/// but with a different id and color. LevelID = 997
		/// </summary>
		/// <param name="message">message to log. anything can be a message as it is converted to a string by calling message.ToString()</param>
		/// <param name="context">found in Debug.LogWarning(). defaults to null</param>
		public static void Warn(object message, UnityEngine.Object context)
		{
			Output(message, context, LoggerLevel.WARN);
		}

		/// <summary>
		/// Logs a warn message with no context. Unessasarry but is included for consistency
		/// </summary>
		/// <param name="message">message to log. anything can be a message as it is converted to a string by calling message.ToString()</param>
		public static void Warn(object message)
		{
			Warn(message, null);
		}

		/// <summary>
		/// Logs a error message with optional context. It is output to the console via Unity as a Unity Error
		/// but with a different id and color. LevelID = 998
		/// </summary>
		/// <param name="message">message to log. anything can be a message as it is converted to a string by calling message.ToString()</param>
		/// <param name="context">found in Debug.LogError(). defaults to null</param>
		public static void Error(object message, UnityEngine.Object context)
		{
			Output(message, context, LoggerLevel.ERROR);
		}

		/// <summary>
		/// Logs a error message with no context. Unessasarry but is included for consistency
		/// </summary>
		/// <param name="message">message to log. anything can be a message as it is converted to a string by calling message.ToString()</param>
		public static void Error(object message)
		{
			Error(message, null);
		}

		/// <summary>
		/// Logs a fatal message with optional context. It is output to the console via Unity as a Unity Error
		/// but with a different id and color. LevelID = 999
		/// </summary>
		/// <param name="message">message to log. anything can be a message as it is converted to a string by calling message.ToString()</param>
		/// <param name="context">found in Debug.LogError(). defaults to null</param>
		public static void Fatal(object message, UnityEngine.Object context)
		{
			Output(message, context, LoggerLevel.FATAL);
		}

		/// <summary>
		/// Logs a fatal message with no context. Unessasarry but is included for consistency
		/// </summary>
		/// <param name="message">message to log. anything can be a message as it is converted to a string by calling message.ToString()</param>
		public static void Fatal(object message)
		{
			Fatal(message, null);
		}

		/// <summary>
		/// Output the message to Unity and format and filter it
		/// </summary>
		private static void Output(object message, UnityEngine.Object context, LoggerLevel level)
		{
			// Included levels skip every check below, which is why the enabled flag cannot silence
			// them.
			if(!includeLevels.Contains(level.level))
			{
				// First to stop all messages appearing on the log
				if(_enabled == false) { return; }
				// If there are enoubh filter levels and the level is not included drop the message
				if(filterLevels.Count > 0 && !filterLevels.Contains(level.level)) { return; }
				// Drop the message if the level is excluded
				if(excludeLevels.Contains(level.level)) { return; }
			}

			string dateTime = showDateTime ? DateTime.Now.ToString(_dateTimeFormat) + ": " : "";
			string id = String.Format("[{0}]: ", level.id);
			// The bold tag opens before the id and closes after the message text, so the context
			// name is not bold. For INFO with message "Hi" and no context:
			// "<color=#66FFCC><b>[INFO]: Hi</b></color>".
			if(Application.isEditor) { id = "<b>" + id; }
			// A null message is written as the text "null" instead of throwing.
			string text =  message != null ? message.ToString() : "null";
			if(Application.isEditor) { text += "</b>"; }
			string contextName = context != null ? String.Format("[{0}]", context.name) : "";
			// Rich text tags are only added in the editor. Elsewhere the same message is the plain
			// "[INFO]: Hi".
			if(Application.isEditor) { contextName = context != null ? "<i>" + contextName + "</i>" : contextName; }
			string output = id + text + contextName;
			// level.color gets the "#" added here, so colors are stored as "RRGGBB" without it.
			if(Application.isEditor) { output = String.Format("<color=#{0}>{1}</color>", level.color, output); }
			// The timestamp is prepended last so it stays outside the color tag.
			output = dateTime + output;

			// Routing compares level numbers, not instances. Any custom level numbered 998 or 999
			// goes to LogError, and one numbered 997 goes to LogWarning.
			if(level.level == LoggerLevel.FATAL.level || level.level == LoggerLevel.ERROR.level ) 
			{
				UnityEngine.Debug.LogError(output, context);
			}
			else if(level.level == LoggerLevel.WARN.level )
			{
				UnityEngine.Debug.LogWarning(output, context);
			} 
			else 
			{
				UnityEngine.Debug.Log(output, context);
			}
		}
	}
}
