/*
 * Wraps UnityEngine.Debug with calls the compiler removes, arguments included, unless a listed
 * symbol is defined. log and warn run under any of the three DEBUG_LEVEL symbols, error only under
 * LOG or ERROR, and assert under DEBUG_LEVEL_LOG or UNITY_EDITOR.
 */
using UnityEngine;
using System.Diagnostics;
using Debug = UnityEngine.Debug;

public class _D
{
	[Conditional("DEBUG_LEVEL_LOG"), Conditional("DEBUG_LEVEL_ERROR"), Conditional("DEBUG_LEVEL_WARN")]
	public static void log (object format, params object[] paramList)
	{
		// A string first argument is a format for paramList, so "{0} hits" with 3 logs "3 hits";
		// any other object is logged as is and paramList is ignored.
		if (format is string) {
			Debug.Log (string.Format (format as string, paramList));
		} else {
			Debug.Log (format);
		}
	}

	[Conditional("DEBUG_LEVEL_LOG"), Conditional("DEBUG_LEVEL_WARN"), Conditional("DEBUG_LEVEL_ERROR")]
	public static void warn (object format, params object[] paramList)
	{
		if (format is string) {
			Debug.LogWarning (string.Format (format as string, paramList));
		} else {
			Debug.LogWarning (format);
		}
	}

	[Conditional("DEBUG_LEVEL_LOG"), Conditional("DEBUG_LEVEL_ERROR")]
	public static void error (object format, params object[] paramList)
	{
		if (format is string) {
			Debug.LogError (string.Format (format as string, paramList));
		} else {
			Debug.LogError (format);
		}

	}

	/// assert quietly, use Debug.Assert if we need more than the condition in the log.
	[Conditional("DEBUG_LEVEL_LOG"), Conditional("UNITY_EDITOR")]
	public static void assert (bool condition)
	{
		// This overload pauses the editor on failure, while the two-argument form only logs.
		assert (condition, string.Empty, true);	// passing in empty string is like not passing assertString at all.
	}

	[Conditional("DEBUG_LEVEL_LOG"), Conditional("UNITY_EDITOR")]
	public static void assert (bool condition, string assertString)
	{
		assert (condition, assertString, false);
	}

	[Conditional("DEBUG_LEVEL_LOG"), Conditional("UNITY_EDITOR")]
	public static void assert (bool condition, string assertString, bool pauseOnFail)
	{
		if (!condition) {
			Debug.LogError ("assert failed! " + assertString);
			if (pauseOnFail) {
				// Debug.Break pauses play mode in the editor.
				Debug.Break ();
			}
		}
	}
}
