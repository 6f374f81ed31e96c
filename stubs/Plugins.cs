// Stand-ins for the game's outside plug-ins: GoogleService (Play Games leaderboard and
// achievements), ViMAPSNPScript (the social log-in plug-in, a sign-in service: no network, it
// only records the log-in), and the editor console that UsefulShortcuts clears.
using System.Collections.Generic;
using UnityEngine;

public static class GoogleService
{
	public static void ShowLeaderBoard(string id) => Player.Write("GoogleService: leaderboard " + id);
	public static void ShowAchievement() => Player.Write("GoogleService: achievements");
}

public class ViMAPSNPScript : MonoBehaviour
{
	readonly HashSet<string> loggedIn = new HashSet<string>();
	public bool isSocialLogedin(string network) => loggedIn.Contains(network);
	public void SocialLogin(string network) { Player.Write("Social log-in: " + network); loggedIn.Add(network); }
	public void SocialLike(string network) => Player.Write("Social like: " + network);
}

namespace UnityEditorInternal
{
	/// <summary>The editor's console: clearing it empties the engine stand-in's log.</summary>
	public static class LogEntries
	{
		public static void Clear() => Player.Log.Clear();
	}
}
