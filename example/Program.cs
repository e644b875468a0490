using RalveZa;

/// <summary>
/// Uses the Logger as a Unity script would, outside Unity through the engine's stand-in.
/// </summary>
public static class Program
{
	public static void Main()
	{
		UnityEngine.Object player = new UnityEngine.Object { name = "Player" };

		// The context's name follows the message: "[LOG]: Foo Bar[Player]".
		Logger.Log("Foo Bar", player);
		Logger.Log("a plain message");
		Logger.Debug("a debug message");
		Logger.Info("an info message", player);
		Logger.Warn("a warning");
		Logger.Error("an error", player);
		Logger.Fatal("a fatal error");

		LoggerLevel fooLevel = new LoggerLevel("FOO", 9, "70FFFF");
		Logger.Log("a custom level message", player, fooLevel);

		// DEBUG (11) and INFO (12) are no longer shown
		Logger.SetExcludeLevels("11-12");
		Logger.Debug("this debug message is excluded");

		Logger.showDateTime = true;
		// The exclusion still holds, so INFO (12) stays hidden with the date on.
		Logger.Info("this info message is excluded too");
		Logger.Log("a message with its date and time");
	}
}
