/*
 * While the level-completed dialog is open, plays star animations and saves a star rating based on
 * the moves left. At least half the starting moves gives three stars, at least a third gives two,
 * and any other non-negative count gives one. Start also increments a static level counter and
 * saves it under a key built from that counter.
 */
using UnityEngine;

public class _StarAnimControler : MonoBehaviour {


		public GameObject star1;
		public GameObject star2;
		public GameObject star3;

		private Animator star1Animator;
		private Animator star2Animator;
		private Animator star3Animator;

		private GameObject mainObj;

		private _MyScript1 mScript;
		
		// Use this for initialization
		void Start () {
		
		StarUpdateForLevelPagesScript.levelNumbers ++;
		PlayerPrefs.SetInt("levelkey"+StarUpdateForLevelPagesScript.levelNumbers.ToString(),StarUpdateForLevelPagesScript.levelNumbers);

				mainObj = GameObject.Find ("MainObject");

				mScript = mainObj.GetComponent<_MyScript1> ();

				star1Animator = star1.GetComponent<Animator> ();
				star2Animator = star2.GetComponent<Animator> ();
				star3Animator = star3.GetComponent<Animator> ();					
				
		}
		
		// Update is called once per frame
		void Update () {



		// Integer division rounds down. With 10 starting moves, 5 or more left earns three stars,
		// 3 or 4 earns two, and 0 to 2 earns one.
		if (LevelCompletedDailogBoxScript.isCompletedDailogOn && _ScoreScript._remainsMoves >= mScript.NoOfMoves/(2)) {
			// The triggers are set again on every frame while the dialog stays on.
			star1Animator.SetTrigger ("StarTrigger");
			star2Animator.SetTrigger ("StarTrigger");
			star3Animator.SetTrigger ("StarTrigger");

			Debug.Log("_____________   "+LevelLoader.levelNumber);

			// The saved rating only rises, so a poorer replay never lowers it, and a level with no
			// saved key reads as 0.
			if(PlayerPrefs.GetInt(LevelLoader.levelNumber.ToString()) < 3){
			PlayerPrefs.SetInt(LevelLoader.levelNumber.ToString(),3);
				Debug.Log("Three Star");
			}
			

		}
		else if (LevelCompletedDailogBoxScript.isCompletedDailogOn && _ScoreScript._remainsMoves >= mScript.NoOfMoves/(3)) {
			star1Animator.SetTrigger ("StarTrigger");
			star2Animator.SetTrigger ("StarTrigger");

			Debug.Log("_____________   "+LevelLoader.levelNumber);
			if(PlayerPrefs.GetInt(LevelLoader.levelNumber.ToString()) < 2){
				PlayerPrefs.SetInt(LevelLoader.levelNumber.ToString(),2);
				Debug.Log("Two Star");
			}

		}
		else if (LevelCompletedDailogBoxScript.isCompletedDailogOn && _ScoreScript._remainsMoves < mScript.NoOfMoves/(3) && _ScoreScript._remainsMoves >=0 ) {
			star1Animator.SetTrigger ("StarTrigger");


			if(PlayerPrefs.GetInt(LevelLoader.levelNumber.ToString()) < 1){
				PlayerPrefs.SetInt(LevelLoader.levelNumber.ToString(),1);
				Debug.Log("One Star");
			}

		}else{

		}
		
		}
}
