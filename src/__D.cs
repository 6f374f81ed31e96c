/*
 * Logs to the Unity console with compile-time stripping. Each method carries Conditional
 * attributes, so a call and its argument evaluation disappear unless one of the listed symbols is
 * defined. A string first argument is passed through string.Format with the extra arguments; any
 * other object is logged as it is, and the extra arguments are ignored. Every assert overload ends
 * in the three-argument one.
 */
using UnityEngine;
using System.Diagnostics;
using Debug = UnityEngine.Debug;

public class __D {

	
	/// <summary>
	/// Calls are stripped at compile time, arguments included, unless one of these symbols is
	/// defined.
	/// </summary>
	[Conditional("DEBUG_LEVEL_LOG")]
	[Conditional("DEBUG_LEVEL_WARN")]
	[Conditional("DEBUG_LEVEL_ERROR")]
	public static void log( object format, params object[] paramList ){
		if( format is string ){
			Debug.Log( string.Format( format as string, paramList ) );
		}
		else{
			Debug.Log( format );
		}
	}

	
	[Conditional("DEBUG_LEVEL_LOG")]
	[Conditional("DEBUG_LEVEL_WARN")]
	[Conditional("DEBUG_LEVEL_ERROR")]
	public static void warn( object format, params object[] paramList ){
		if( format is string ){
			Debug.LogWarning(string.Format( format as string, paramList ));
		}else{
			Debug.LogWarning(format);
		}
	}

	
	/// <summary>
	/// Only DEBUG_LEVEL_LOG or DEBUG_LEVEL_ERROR keeps this, so defining DEBUG_LEVEL_WARN alone
	/// keeps log and warn but strips error.
	/// </summary>
	[Conditional("DEBUG_LEVEL_LOG")]
	[Conditional("DEBUG_LEVEL_ERROR")]
	public static void error( object format, params object[] paramList ){
		if( format is string ){
			Debug.LogError(string.Format( format as string, paramList ));
		}else{
			Debug.LogError(format);
		}

	}

	
	/// <summary>
	/// The one-argument form passes pauseOnFail true, so a failure pauses the editor through
	/// Debug.Break. The message form never pauses.
	/// </summary>
	[Conditional("DEBUG_LEVEL_LOG")]
	[Conditional("UNITY_EDITOR")]
	public static void assert( bool condition ){
		assert( condition,string.Empty,true );
	}

	
	[Conditional("UNITY_EDITOR")]
	[Conditional("DEBUG_LEVEL_LOG")]
	public static void assert( bool condition, string assertString ){
		assert( condition,assertString,false );
	}

	
	[Conditional("DEBUG_LEVEL_LOG")]
	[Conditional("UNITY_EDITOR")]
	public static void assert( bool condition, string assertString, bool pauseOnFail ){
		if( !condition ){
			Debug.LogError( "assert failed! " + assertString );
			if( pauseOnFail ){
				Debug.Break();
			}
		}
	}

}
