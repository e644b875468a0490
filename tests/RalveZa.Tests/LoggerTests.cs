using System;
using System.IO;
using Xunit;

// Logger's settings and the console are static: one test at a time
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RalveZa.Tests
{
	/// <summary>
	/// The Logger's jobs, read from what reaches standard output and standard error through the Unity stand-in
	/// </summary>
	public class LoggerTests
	{
		private readonly StringWriter output = new StringWriter();
		private readonly StringWriter error = new StringWriter();
		private readonly UnityEngine.Object context = new UnityEngine.Object { name = "Player" };

		/// <summary>
		/// xUnit builds a new instance for each test, so this reset runs before every test; the
		/// tests rely on the no-argument Set calls leaving no level filtered, included or excluded.
		/// </summary>
		public LoggerTests()
		{
			Console.SetOut(output);
			Console.SetError(error);
			Logger.enabled = true;
			Logger.showDateTime = false;
			UnityEngine.Application.isEditor = false;
			Logger.SetFilterLevels();
			Logger.SetIncludeLevels();
			Logger.SetExcludeLevels();
		}

		/// <summary>
		/// The lines written so far
		/// </summary>
		private string[] Lines(StringWriter writer)
		{
			return writer.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
		}

		// Log with no level passes a null one, which falls back to LOG
		[Fact]
		public void LogWritesAtTheLogLevelWithOrWithoutContext()
		{
			Logger.Log("Foo Bar", context);
			Logger.Log("plain");
			object nothing = null;
			Logger.Log(nothing);

			// A null message is still written, as the text null.
			Assert.Equal(new[] { "[LOG]: Foo Bar[Player]", "[LOG]: plain", "[LOG]: null" }, Lines(output));
			Assert.Empty(Lines(error));
		}

		[Fact]
		public void LevelHelpersWriteTheirIdToUnitysLogWarningOrError()
		{
			Logger.Debug("d");
			Logger.Info("i", context);
			Logger.Warn("w");
			Logger.Error("e", context);
			Logger.Fatal("f");

			Assert.Equal(new[] { "[DEBUG]: d", "[INFO]: i[Player]" }, Lines(output));
			Assert.Equal(new[] { "Warning: [WARN]: w", "Error: [ERROR]: e[Player]", "Error: [FATAL]: f" }, Lines(error));
		}

		[Fact]
		public void CustomLevelLogsWithItsIdAndIsFoundByIdAndLevel()
		{
			LoggerLevel custom = new LoggerLevel("TEST_CUSTOM", 501, "70FFFF");

			Logger.Log("m", context, custom);
			// a level made inline, as in the README, twice
			Logger.Log("a", new LoggerLevel("TEST_INLINE", 502, "70FFFF"));
			// A second level with the same id and number still logs under that id.
			Logger.Log("b", new LoggerLevel("TEST_INLINE", 502, "70FFFF"));

			Assert.Equal(new[] { "[TEST_CUSTOM]: m[Player]", "[TEST_INLINE]: a", "[TEST_INLINE]: b" }, Lines(output));
			Assert.Same(custom, LoggerLevel.getById("TEST_CUSTOM"));
			Assert.Same(custom, LoggerLevel.getByLevel(501));
		}

		[Fact]
		public void FilterExcludeAndEnabledChooseWhatIsShown()
		{
			// With the filter at 10, 12 and 13, LOG passes and DEBUG (11) is dropped; excluding 12
			// then drops INFO, and disabling drops LOG too.
			Logger.SetFilterLevels("10, 12-13");
			Logger.Log("log");
			Logger.Debug("debug");
			Logger.SetExcludeLevels(12);
			Logger.Info("info");
			Logger.enabled = false;
			Logger.Log("disabled");

			Assert.Equal(new[] { "[LOG]: log" }, Lines(output));
		}

		[Fact]
		public void IncludedLevelsAreShownWhenDisabledFilteredOrExcluded()
		{
			// Included levels win over the filter, the exclusion and disabling, while LOG, not
			// included, is dropped once disabled.
			Logger.SetIncludeLevels("11-12");
			Logger.SetFilterLevels(10);
			Logger.SetExcludeLevels("11");
			Logger.Debug("excluded");
			Logger.enabled = false;
			Logger.Info("disabled");
			Logger.Log("dropped");

			Assert.Equal(new[] { "[DEBUG]: excluded", "[INFO]: disabled" }, Lines(output));
		}

		[Fact]
		public void UnknownIdOrLevelIsNotFound()
		{
			Assert.Null(LoggerLevel.getById("NO_SUCH_LEVEL"));
			Assert.Null(LoggerLevel.getByLevel(-404));
		}

		[Fact]
		public void DateTimeAndEditorRichTextFormatTheMessage()
		{
			Logger.showDateTime = true;
			Logger.dateTimeFormat = "yyyy";
			UnityEngine.Application.isEditor = true;

			Logger.Log("m", context);

			// In the editor, the id and message are wrapped in a color and bold, the context in
			// italics, after the date prefix.
			Assert.Equal(new[] { DateTime.Now.Year + ": <color=#FFFFFF><b>[LOG]: m</b><i>[Player]</i></color>" }, Lines(output));
		}
	}
}
