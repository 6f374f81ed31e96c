using UnityEngine;
using System.Diagnostics;

/// <summary>
/// Each Conditional attribute lists a symbol. A call compiles in only if the calling code defines
/// at least one of them; otherwise the call and its argument expressions are dropped.
/// </summary>
public class D {

	/// <summary>
	/// Log-level debugging function that isn't included in Release builds.
	/// </summary>
	/// <param name="format">The Debug.Log format.</param>
	/// <param name="paramList">Debug.Log parameters.</param>
	[Conditional("DEBUG_LEVEL_LOG")]
	[Conditional("DEBUG_LEVEL_ERROR")]
	[Conditional("DEBUG_LEVEL_WARN")]
	public static void log(object format, params object[] paramList)
	{	if (format is string) {
			UnityEngine.Debug.Log( string.Format(format as string, paramList) );
		}
		else {
			UnityEngine.Debug.Log( format );
		}
	}

	/// <summary>
	/// Warn-level debugging function that isn't included in Release builds.
	/// </summary>
	/// <param name="format">The Debug.LogWarning format.</param>
	/// <param name="paramList">Debug.LogWarning parameters.</param>
	[Conditional("DEBUG_LEVEL_LOG")]
	[Conditional("DEBUG_LEVEL_ERROR")]
	[Conditional("DEBUG_LEVEL_WARN")]
	public static void warn(object format, params object[] paramList)
	{	if (format is string) {
			// string.Format throws FormatException if the placeholders do not match paramList.
			UnityEngine.Debug.LogWarning( string.Format(format as string, paramList) );
		}
		else {
			// A non-string format is logged as is, and paramList is ignored.
			UnityEngine.Debug.LogWarning( format );
		}
	}
	
	/// <summary>
	/// Error-level debugging function that isn't included in Release builds.
	/// </summary>
	/// <param name="format">The Debug.Log format.</param>
	/// <param name="paramList">Debug.Log parameters.</param>
	[Conditional("DEBUG_LEVEL_LOG")]
	[Conditional("DEBUG_LEVEL_ERROR")]
	public static void error(object format, params object[] paramList)
	{	if (format is string) {
			// string.Format throws FormatException if the placeholders do not match paramList.
			UnityEngine.Debug.LogError( string.Format(format as string, paramList) );
		}
		else {
			// A non-string format is logged as is, and paramList is ignored.
			UnityEngine.Debug.LogError( format );
		}
	} 

	/// <summary>
	/// Asserts that a certain condition is true.  If not, it logs a Debug.LogError.  Isn't included in Release builds.
	/// </summary>
	/// <param name="condition">The condition to test as true.</param>
	[Conditional("DEBUG_LEVEL_LOG")]
	[Conditional("UNITY_EDITOR")]
	public static void assert(bool condition)
	{
		// Without a message this overload pauses the editor on failure.
		D.assert(condition, string.Empty, true);
	}
	
	/// <summary>
	/// Asserts that a certain condition is true.  If not, it logs a Debug.LogError.  Isn't included in Release builds.
	/// </summary>
	/// <param name="condition">The condition to test as true.</param>
	/// <param name="assertString">The message to display if the condition is not met.</param>
	[Conditional("UNITY_EDITOR")]
	[Conditional("DEBUG_LEVEL_LOG")]
	public static void assert(bool condition, string assertString)
	{
		// With a message this overload does not pause.
		D.assert(condition, assertString, false);
	}
	
	/// <summary>
	/// Asserts that a certain condition is true.  If not, it logs a Debug.LogError.  Isn't included in Release builds.
	/// </summary>
	/// <param name="condition">The condition to test as true.</param>
	/// <param name="assertString">The message to display if the condition is not met.</param>
	/// <param name="pauseOnFail">True if we should Debug.Break() if the condition is not met.</param>
	[Conditional("UNITY_EDITOR")]
	[Conditional("DEBUG_LEVEL_LOG")]
	public static void assert(bool condition, string assertString, bool pauseOnFail)
	{
		if (!condition) 
		{
			UnityEngine.Debug.LogError("assert failed! " + assertString);
			if (pauseOnFail) 
			{
				// Debug.Break pauses the editor's play mode; it has no effect outside the editor.
				UnityEngine.Debug.Break();
			}
		}
	}
}
