// The dialogs that the three mode scenes share: level failed, level completed (with its stars),
// give up, pause (with its back button), and the "play" banner whose clip ends the scene's intro.
using System;
using UnityEngine;

namespace Host
{
	/// <summary>What a mode scene gets from SharedDialogs and finishes itself.</summary>
	public class Dialogs
	{
		public LevelFailedDailogBoxScript Failed;
		public LevelCompletedDailogBoxScript Completed;
		public GiveUpDailogScript GiveUp;
		/// <summary>The pause dialog: the mode sets powersManagerObj (four power buttons with colliders as children) and exchangerObj (with a collider; not in the digger).</summary>
		public PlayOnPlayOffScript Pause;
		public GameObject BackButton;
		public GameObject[] Stars;
		/// <summary>A prefab for the mode's MainUpAndDownClassScript.playText: its clip ends with KillMePlease, which lets the pause dialog open.</summary>
		public GameObject PlayText;
	}

	public static partial class Scenes
	{
		/// <summary>A clip's change of its object (scale, place, shown children), after its trigger.</summary>
		public static Animator Clip(GameObject g, string trigger, float delay, Action<GameObject> change)
		{
			var a = g.GetComponent<Animator>() ?? g.AddComponent<Animator>();
			a.curves.Add((trigger, change, delay));
			return a;
		}

		/// <summary>
		/// Escape leaves for the menu (the mode's btnScript) while one of the dialogs is open: its clip
		/// shows the object, whose collider is a point that no click reaches.
		/// </summary>
		public static void MenuOnBack<T>(Dialogs d) where T : MonoBehaviour, new()
		{
			foreach (var dialog in new MonoBehaviour[] { d.Pause, d.Failed, d.Completed })
			{
				var back = Child(dialog.gameObject, "MenuOnBack");
				Box(back, 0, 0, 0);
				Add<T>(back);
				back.SetActive(false);
				Clip(dialog.gameObject, "Off_To_On", 0.5f, g => g.transform.Find("MenuOnBack").gameObject.SetActive(true));
				Clip(dialog.gameObject, "On_To_Off", 0f, g => g.transform.Find("MenuOnBack").gameObject.SetActive(false));
			}
		}

		/// <summary>
		/// The shared dialogs, centred on the main camera (build it first). The girl is the mode's thrower
		/// (an Animator); the digger has none (null). The stars' controller matches the loaded scene.
		/// </summary>
		public static Dialogs SharedDialogs(GameObject girl)
		{
			var d = new Dialogs();
			Vector3 c = Camera.main.transform.position;
			float h = Camera.main.orthographicSize, w = h * Camera.main.aspect;

			// Level failed: hidden at scale 0 by its Start; Off_To_On shows it, On_To_Off hides it and
			// reloads when Retry was clicked.
			var failed = Obj("LevelFailedDailogBox", null, c.x, c.y, -2);
			var failedBg = Child(failed, "FailedBg");
			Add<UISprite>(failedBg, s => { s.spriteName = "level_failed"; s.color = new Color(1, 1, 1, 0.5f); });
			Audio(failed);
			d.Failed = Add<LevelFailedDailogBoxScript>(failed, s => { s.speedFact = 1; s.spriteObj = failedBg; s.girlobj = girl; s.failSound = new AudioClip("level_failed"); });
			Anim(failed, ("Off_To_On", "stopAll", 0f), ("On_To_Off", "onReload", 0.5f));
			Clip(failed, "Off_To_On", 0.5f, g => g.transform.localScale = Vector3.one);
			Clip(failed, "On_To_Off", 0.5f, g => g.transform.localScale = Vector3.zero);
			var retry = Child(failed, "FailedRetryButton", 0, -2);
			Button(retry, "retry", 2, 1, (Add<RetryScript>(retry), "onRetry"));

			// Level completed: the same clips; its closing event plays the next level or replays.
			var comp = Obj("LevelCompletedDailogBox", null, c.x, c.y, -2);
			Add<UISprite>(Child(comp, "CompletedBg"), s => s.spriteName = "level_completed");
			Audio(comp);
			d.Completed = Add<LevelCompletedDailogBoxScript>(comp, s => s.completeSound = new AudioClip("level_completed"));
			Anim(comp, ("On_To_Off", "onNextLevel", 0.5f));
			Clip(comp, "Off_To_On", 0.5f, g => g.transform.localScale = Vector3.one);
			Clip(comp, "On_To_Off", 0.5f, g => g.transform.localScale = Vector3.zero);
			d.Stars = new GameObject[3];
			for (int i = 0; i < 3; i++)
			{
				var star = Child(comp, "Star" + (i + 1), i - 1, 1.5f);
				Sprite(star, "star").enabled = false;
				Clip(star, "StarTrigger", 0.2f * i, g => g.GetComponent<SpriteRenderer>().enabled = true);
				d.Stars[i] = star;
			}
			switch (Application.loadedLevelName)
			{
				case "Ball_Shooter": Add<StarAnimControler>(comp, s => { s.star1 = d.Stars[0]; s.star2 = d.Stars[1]; s.star3 = d.Stars[2]; }); break;
				case "Ball_Spinner": Add<_StarAnimControler>(comp, s => { s.star1 = d.Stars[0]; s.star2 = d.Stars[1]; s.star3 = d.Stars[2]; }); break;
				case "Ball_Digger": Add<__StarAnimControler>(comp, s => { s.star1 = d.Stars[0]; s.star2 = d.Stars[1]; s.star3 = d.Stars[2]; }); break;
			}
			var next = Child(comp, "NextButton", 1.5f, -2);
			Button(next, "next", 2, 1, (Add<NextLevelScript>(next), "onLevelComplete"));
			var again = Child(comp, "CompletedRetryButton", -1.5f, -2);
			Button(again, "retry", 2, 1, (Add<RetryScript>(again), "onRetry"));

			// Give up: waits above the screen.
			var giveUp = Obj("GiveUpDailogBox", null, c.x, c.y + 2 * h + 2, -2);
			Add<UISprite>(giveUp, s => s.spriteName = "give_up");
			d.GiveUp = Add<GiveUpDailogScript>(giveUp, s => s.speedFact = 0.1f);

			// Pause: waits right of the screen; Off_To_On brings it in, On_To_Off takes it out and its
			// event onReload lets play go on.
			float outX = c.x + 2 * w + 2;
			var pause = Obj("PlayOnPlayOffDailogBox", null, outX, c.y, -2);
			Add<UISprite>(pause, s => s.spriteName = "paused");
			Anim(pause, ("On_To_Off", "onReload", 0.5f));
			Clip(pause, "Off_To_On", 0.5f, g => g.transform.position = new Vector3(c.x, c.y, -2));
			Clip(pause, "On_To_Off", 0.5f, g => g.transform.position = new Vector3(outX, c.y, -2));
			Clip(pause, "ResetToInitial", 0f, g => g.transform.position = new Vector3(outX, c.y, -2));
			var playOn = Child(pause, "PlayOnButton", 0, -1);
			Button(playOn, "play_on", 2, 1, (Add<PlayOnBtnScript>(playOn), "OnPlayOnPressed"));
			d.BackButton = Obj("BackButton", null, c.x + w - 0.6f, c.y - h + 0.6f, -3);
			d.Pause = Add<PlayOnPlayOffScript>(pause, s => s.backButton = d.BackButton);
			Button(d.BackButton, "back", 1, 1, (d.Pause, "onBackPressed"));

			d.PlayText = Prefab("PlayText");
			Add<UISprite>(d.PlayText, s => s.spriteName = "play_text");
			Add<AnimationAutoDestroy>(d.PlayText);
			Anim(d.PlayText, ("", "KillMePlease", 1.5f));
			return d;
		}
	}
}
