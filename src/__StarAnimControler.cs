/*
 * Awards one to three stars while the completed dialog is showing, based on the remaining moves
 * against the level's move budget. It plays the matching star animations and stores the rating for
 * each level in PlayerPrefs. Start also advances a shared level counter and saves it under a
 * numbered key.
 */
using UnityEngine;

public class __StarAnimControler : MonoBehaviour {

	public GameObject star1;
	public GameObject star2;
	public GameObject star3;

	Animator star1Animator;
	Animator star2Animator;
	Animator star3Animator;

	private GameObject mainObj;
	private __MyScript1 mScript;
	// Use this for initialization
	void Start ()
	{
		StarUpdateForLevelPagesScript.levelNumbers++;

		PlayerPrefs.SetInt("levelkey"+StarUpdateForLevelPagesScript.levelNumbers.ToString(),StarUpdateForLevelPagesScript.levelNumbers);
		mainObj=GameObject.Find("MainObject");
		mScript=mainObj.GetComponent<__MyScript1>();

		star1Animator = star1.GetComponent<Animator>();
		star2Animator = star2.GetComponent<Animator>();
		star3Animator = star3.GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update ()
	{
		// The thresholds use integer division: with 10 moves, 5 or more left gives three stars, 3
		// or 4 gives two, and 0 to 2 gives one.
		if(LevelCompletedDailogBoxScript.isCompletedDailogOn && __ScoreScript.__remainsMoves>=mScript.NoOfMoves/2)
		{
			star1Animator.SetTrigger("StarTrigger");
			star2Animator.SetTrigger("StarTrigger");
			star3Animator.SetTrigger("StarTrigger");

			// A stored rating is only raised, never lowered, and a level with no saved key reads
			// as 0.
			if(PlayerPrefs.GetInt(LevelLoader.levelNumber.ToString())<3)
			{
				PlayerPrefs.SetInt(LevelLoader.levelNumber.ToString(),3);

				Debug.Log("Three Star");
			}

		}
		else if(LevelCompletedDailogBoxScript.isCompletedDailogOn 
		        && __ScoreScript.__remainsMoves<mScript.NoOfMoves/2 
		        	&& __ScoreScript.__remainsMoves>=mScript.NoOfMoves/3)
		{
			star1Animator.SetTrigger("StarTrigger");
			star2Animator.SetTrigger("StarTrigger");
			if(PlayerPrefs.GetInt(LevelLoader.levelNumber.ToString())<2)
			{
				PlayerPrefs.SetInt(LevelLoader.levelNumber.ToString(),2);

				Debug.Log("Two Star");

			}
		}
		else if(LevelCompletedDailogBoxScript.isCompletedDailogOn 
		        	&& __ScoreScript.__remainsMoves<mScript.NoOfMoves/3 
		        		&& __ScoreScript.__remainsMoves>=0)
		{
			star1Animator.SetTrigger("StarTrigger");
			if(PlayerPrefs.GetInt(LevelLoader.levelNumber.ToString())<1)
			{
				PlayerPrefs.SetInt(LevelLoader.levelNumber.ToString(),1);

				Debug.Log("One Star");
				
			}
		}
	  	
		
	}
}
