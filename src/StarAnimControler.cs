/*
 * Shows star animators and saves the level's best star count while the level-completed dialog is
 * on. The count depends on remaining moves against integer fractions of NoOfMoves. With 30 moves,
 * 15 or more left gives three stars, 10 to 14 gives two and 0 to 9 gives one. This runs every
 * frame while the dialog flag stays set, so triggers repeat, but the saved count only ever goes
 * up.
 */
using UnityEngine;

public class StarAnimControler : MonoBehaviour {
	
	public GameObject star1, star2, star3;
	
	private Animator star1Animator, star2Animator, star3Animator;
	
	private GameObject mainObj;
	private MyScript1 mScript;
	
	
	// Use this for initialization
	void Start () 
	{
		
		// Saves the current level number under "levelkey" plus that number, with the number itself
		// as the value.
		PlayerPrefs.SetInt("levelkey"+StarUpdateForLevelPagesScript.levelNumbers.ToString(),StarUpdateForLevelPagesScript.levelNumbers);
		
		mainObj = GameObject.Find("MainObject");
		
		mScript = mainObj.GetComponent<MyScript1>();
		
		star1Animator = star1.GetComponent<Animator>();
		star2Animator = star2.GetComponent<Animator>();
		star3Animator = star3.GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () {
		
		// Integer division rounds down, so with 31 moves the three-star bar is 15 and the two-star
		// bar is 10.
		if(LevelCompletedDailogBoxScript.isCompletedDailogOn && ScoreScript.remainsMoves >= mScript.NoOfMoves / 2)
		{
			star1Animator.SetTrigger("StarTrigger");
			star2Animator.SetTrigger("StarTrigger");
			star3Animator.SetTrigger("StarTrigger");
			
			// GetInt returns 0 for a level that has no entry yet, so its first completion always
			// saves a count.
			if(PlayerPrefs.GetInt(LevelLoader.levelNumber.ToString()) < 3)
			{
				PlayerPrefs.SetInt(LevelLoader.levelNumber.ToString(), 3);
				Debug.Log("Three Star");
			}
		}	
		
		else if(LevelCompletedDailogBoxScript.isCompletedDailogOn && ScoreScript.remainsMoves >= mScript.NoOfMoves / 3)
		{
			star1Animator.SetTrigger("StarTrigger");
			star2Animator.SetTrigger("StarTrigger");
			
			if(PlayerPrefs.GetInt(LevelLoader.levelNumber.ToString()) < 2)
			{
			PlayerPrefs.SetInt(LevelLoader.levelNumber.ToString(), 2);
			Debug.Log("Two Star");
			}
		}
		
		else if(LevelCompletedDailogBoxScript.isCompletedDailogOn && ScoreScript.remainsMoves < mScript.NoOfMoves / 3 && ScoreScript.remainsMoves >= 0)
		{
			// Negative remaining moves match none of the three branches, so no star is shown or
			// saved.
			star1Animator.SetTrigger("StarTrigger");
			
			if(PlayerPrefs.GetInt(LevelLoader.levelNumber.ToString()) < 1)
			{
				PlayerPrefs.SetInt(LevelLoader.levelNumber.ToString(), 1);
				Debug.Log("One Star");
			}
			
		}
		
		
	}
}
