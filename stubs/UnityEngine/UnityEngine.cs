// A plain stand-in for the Unity engine: not Unity itself, only the members that RalveZa's Logger calls,
// so that the Logger can be built, tested and tried outside Unity. In a Unity project the engine's own
// UnityEngine takes its place.
using System;

namespace UnityEngine
{
	/// <summary>
	/// Stands in for Unity's base object, which the Logger reads for its name.
	/// </summary>
	public class Object
	{
		/// <summary>
		/// Gets or sets the object's name
		/// </summary>
		public string name { get; set; }
	}

	/// <summary>
	/// Stands in for Unity's console: a log goes to standard output, a warning or an error to standard error.
	/// The context is not printed.
	/// </summary>
	public static class Debug
	{
		/// <summary>
		/// Writes the message as one line to standard output
		/// </summary>
		public static void Log(object message, Object context)
		{
			Console.Out.WriteLine(message);
		}

		/// <summary>
		/// Writes the message as one line to standard error, tagged "Warning: "
		/// </summary>
		public static void LogWarning(object message, Object context)
		{
			// Unity marks a warning by its icon, not by a tag in the text.
			Console.Error.WriteLine("Warning: " + message);
		}

		/// <summary>
		/// Writes the message as one line to standard error, tagged "Error: "
		/// </summary>
		public static void LogError(object message, Object context)
		{
			Console.Error.WriteLine("Error: " + message);
		}
	}

	/// <summary>
	/// Stands in for Unity's application information.
	/// </summary>
	public static class Application
	{
		/// <summary>
		/// Whether the code runs in Unity's editor. False, as in a built player; settable to see the editor's format.
		/// </summary>
		public static bool isEditor { get; set; }
	}
}
