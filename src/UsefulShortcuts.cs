/*
 * Clears the Unity editor console by reflection, invoking the static Clear method of the internal
 * LogEntries type.
 */
using UnityEngine;
using System;
using System.Reflection;

public static class UsefulShortcuts
{
	public static void ClearConsole ()
	{
		Type logEntries = Type.GetType ("UnityEditorInternal.LogEntries,UnityEditor.dll");
		MethodInfo clearConsoleMethod = logEntries.GetMethod ("Clear", BindingFlags.Static | BindingFlags.Public);
		clearConsoleMethod.Invoke (null, null);
	}
}
