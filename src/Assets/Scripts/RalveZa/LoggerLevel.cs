using System.Collections.Generic;

namespace RalveZa
{
	/// <summary>
	/// Holds Logger Level information
	/// </summary>
	public class LoggerLevel
	{
		/* Statics */
		private static Dictionary<string, LoggerLevel> idDict;
		/// <summary>
		/// Registries keyed by id and by number. Each constructed level stays referenced here, and
		/// a later level with the same key overwrites the earlier entry.
		/// </summary>
		private static Dictionary<int, LoggerLevel> levelDict;

		/// <summary>
		/// Generic log level like debug.Log().
		/// </summary>
		/// <value>anything</value>
		public static readonly LoggerLevel LOG = new LoggerLevel("LOG", 10, "FFFFFF");
		/// <summary>
		/// Debug level like Logger.Debug()
		/// </summary>
		/// <value>debug</value>
		public static readonly LoggerLevel DEBUG = new LoggerLevel("DEBUG", 11, "99CCFF");
		/// <summary>
		/// Info level like Logger.Info()
		/// </summary>
		/// <value>info</value>
		public static readonly LoggerLevel INFO = new LoggerLevel("INFO", 12, "66FFCC");
		/// <summary>
		/// Network level
		/// </summary>
		/// <value>network</value>
		public static readonly LoggerLevel NETWORK = new LoggerLevel("NETWORK", 20, "00FFFF");
		/// <summary>
		/// Warn level like Logger.Warn()
		/// </summary>
		/// <value>warn</value>
		public static readonly LoggerLevel WARN = new LoggerLevel("WARN", 997, "FFCC00");
		/// <summary>
		/// Error level like Logger.Error()
		/// </summary>
		/// <value>error</value>
		public static readonly LoggerLevel ERROR = new LoggerLevel("ERROR", 998, "FF0000");
		/// <summary>
		/// Fatal level like Logger.Fatal()
		/// </summary>
		/// <value>fatal</value>
		public static readonly LoggerLevel FATAL = new LoggerLevel("FATAL", 999, "CC0000");

		/// <summary>
		/// Gets a LoggerLevel by id
		/// </summary>
		/// <param name="id"> level id to look up</param>
		/// <returns>LoggerLevel, null if not found</returns>
		public static LoggerLevel getById(string id)
		{
			LoggerLevel level = null;
			// The lookup is case sensitive, and a null id throws ArgumentNullException.
			idDict.TryGetValue(id, out level);
			return level;
		}

		/// <summary>
		/// Gets a LoggerLevel by level
		/// </summary>
		/// <param name="level">the integer level to look up</param>
		/// <returns>LoggerLevel, null if not found</returns>
		public static LoggerLevel getByLevel(int level)
		{
			LoggerLevel loggerLevel = null;
			levelDict.TryGetValue(level, out loggerLevel);
			return loggerLevel;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="RalveZa.LoggerLevel"/> class.
		/// </summary>
		public LoggerLevel(string id, int level, string color)
		{
			// Must run before the assignments below, because the id and level setters write into
			// these dictionaries. That includes while the static levels such as LOG are being
			// built.
			if(idDict == null) { idDict = new Dictionary<string, LoggerLevel>(); }
			if(levelDict == null) { levelDict = new Dictionary<int, LoggerLevel>(); }
			this.id = id;
			this.level = level;
			this.color = color;
		}

		private string _id;
		/// <summary>
		/// Gets or sets the LoggerLevel's id
		/// </summary>
		/// <returns>LoggerLevel's id</returns>
		/// <value>LogerLevel's id</value>
		public string id
		{
			get
			{
				return _id;
			}

			set
			{
				_id = value;
				// A level created with an id already in use takes over that id for getById.
				idDict[value] = this;
			}
		}

		private int _level;
		/// <summary>
		/// Gets or sets the LoggerLevel's level.
		/// </summary>
		/// <returns>LoggerLevel's level</returns>
		/// <value>LoggerLevel's level</value>
		public int level
		{
			get
			{
				return _level;
			}

			set
			{
				_level = value;
				// Likewise, new LoggerLevel("X", 10, ...) makes getByLevel(10) return X.
				// LoggerLevel.LOG and the Logger's output routing are unaffected.
				levelDict[value] = this;
			}
		}

		private string _color;
		/// <summary>
		/// Gets or set the LoggerLevel's color.
		/// </summary>
		/// <returns>LoggerLevel's color</returns>
		/// <value>LoggerLevel's color</value>
		public string color
		{
			get
			{
				return _color;
			}

			set
			{
				_color = value;
			}
		}
	}
}
