/*
 * Clears the Unity editor console by reflecting on the editor's internal LogEntries type and
 * invoking its static Clear method.
 */
using UnityEngine;
using System;
using System.Reflection;

public static class __UsefulShortcuts {

	public static void ClearConsole(){

		Type logEntries = Type.GetType("UnityEditorInternal.LogEntries,UnityEditor.dll");
		MethodInfo clearConsoleMethod = logEntries.GetMethod("Clear",BindingFlags.Static|BindingFlags.Public);
		clearConsoleMethod.Invoke(null,null);
	}

}
