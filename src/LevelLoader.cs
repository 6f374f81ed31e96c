/*
 * Drives one level tile on the level-select page. Start reads the tile's GameObject name as its
 * level number and uses PlayerPrefs to pick locked or unlocked art, stars and glow. Update treats
 * a press and release on this collider as a tap. The tap's position inside its block of levels
 * picks the Ball_Shooter, Ball_Spinner or Ball_Digger scene and that mode's level index, which is
 * saved to PlayerPrefs before loading.
 */
using UnityEngine;

public class LevelLoader : MonoBehaviour {
	public int LevelIncFactor;
	public int shooterFact;
	public int spinnerFact;
	public int diggerFact;
	private int levelIntValue;
	private int shooterLevelNo;
	private int spinnerLevelNo;
	private int diggerLevelNo;
	private int tempLevelChkInt;
	public static int levelNumber;

	public static bool isReadyToLevelLoad=false;

	private GameObject tempDownObj;
	private GameObject tempUpObj;

	private Collider mainCol;
	private GameObject star1;
	private GameObject star2;
	private GameObject star3;
	public Sprite lockedSprite;
	private Sprite unlockedSprite;
	private GameObject numTextObj;
	private GameObject glowPartObj;
	public GameObject LoadingBg;

	void Start () {
		LoadingBg.SetActive(false);
		unlockedSprite=this.GetComponent<SpriteRenderer>().sprite;
		numTextObj=this.transform.GetChild(0).gameObject;
		glowPartObj=this.transform.GetChild(2).gameObject;
		glowPartObj.SetActive(false);
		star1=this.transform.GetChild(1).gameObject.transform.GetChild(0).gameObject;
		star2=this.transform.GetChild(1).gameObject.transform.GetChild(1).gameObject;
		star3=this.transform.GetChild(1).gameObject.transform.GetChild(2).gameObject;
		star1.SetActive(false);
		star2.SetActive(false);
		star3.SetActive(false);
		levelIntValue=int.Parse(this.gameObject.name);
		// Position of the level inside its block of LevelIncFactor levels, from 1 to
		// LevelIncFactor; e.g. with LevelIncFactor 40, level 45 gives (44/40)=1 and 45-40=5.
		tempLevelChkInt=levelIntValue-LevelIncFactor*((levelIntValue-1)/LevelIncFactor);
		mainCol=GetComponent<Collider>();

		// PlayerPrefs.GetInt returns 0 for a missing key, so any level except "1" with no stored
		// star count starts locked.
		if(PlayerPrefs.GetInt(this.name)==0 && this.gameObject.name!="1"){
			mainCol.enabled=false;
			GetComponent<SpriteRenderer>().sprite=lockedSprite;
			numTextObj.SetActive(false);
		}
		// The stored value under the level's own name is its star count, 1 to 3.
		if(PlayerPrefs.GetInt(this.name)==1){
			star1.SetActive(true);
		}
		if(PlayerPrefs.GetInt(this.name)==2){
			star1.SetActive(true);
			star2.SetActive(true);
		}
		if(PlayerPrefs.GetInt(this.name)==3){
			star1.SetActive(true);
			star2.SetActive(true);
			star3.SetActive(true);
		}

		// This runs after the lock step, so every level up to one past UpToLevels is unlocked even
		// with no star count stored.
		if(int.Parse(this.name)<=PlayerPrefs.GetInt("UpToLevels")+1){
			GetComponent<SpriteRenderer>().sprite=unlockedSprite;
			mainCol.enabled=true;
			numTextObj.SetActive(true);
		}
		// Only the next level to play, UpToLevels+1, shows the glow.
		if(this.name==(PlayerPrefs.GetInt("UpToLevels")+1).ToString()){
			glowPartObj.SetActive(true);
		}
	}

	void Update () {
		if(Input.GetMouseButtonDown(0)){
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			if(GetComponent<Collider>().Raycast(ray,out hit,1000.0f)){
				tempDownObj=hit.collider.gameObject;
			}
		}
		if(Input.GetMouseButtonUp(0)){
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			if(GetComponent<Collider>().Raycast(ray,out hit,1000.0f)){
				tempUpObj=hit.collider.gameObject;
				// A tap counts only if press and release both hit this tile.
				if(tempDownObj==tempUpObj){
					levelNumber=int.Parse(this.name);
					// LevelPageSlide.diffrancePos is the vertical drag of the current press, so a
					// drag of 0.3 units or more scrolls the page and loads nothing.
					if(LevelPageSlide.diffrancePos>-0.3f&&LevelPageSlide.diffrancePos<0.3f){
						// Ranges (shooterFact, spinnerFact], (spinnerFact, diggerFact] and
						// (diggerFact, LevelIncFactor] pick the mode; a position at or below
						// shooterFact loads nothing. With LevelIncFactor 40, level 45 is block 1,
						// position 5, so shooterLevelNo = 45-40+15 = 20 and levelCount is saved as
						// 19.
						if(tempLevelChkInt>shooterFact && tempLevelChkInt<=spinnerFact){
							shooterLevelNo=levelIntValue -( 0+LevelIncFactor*((levelIntValue-1)/LevelIncFactor))+15*((levelIntValue-1)/LevelIncFactor) ;
							print("Shooter::"+shooterLevelNo);
							Application.LoadLevelAsync("Ball_Shooter");
							LoadingBg.SetActive(true);
							MyScript1.levelCount=shooterLevelNo-1;
							PlayerPrefs.SetInt("levelCountPref",MyScript1.levelCount);
						}
						if(tempLevelChkInt>spinnerFact && tempLevelChkInt<=diggerFact){
							// Example with LevelIncFactor 40: level 58 is block 1, position 18, so
							// spinnerLevelNo = 58-(15+40)+15 = 18.
							spinnerLevelNo=levelIntValue -(15+LevelIncFactor*((levelIntValue-1)/LevelIncFactor))+15*((levelIntValue-1)/LevelIncFactor) ;
							print("Spinner::"+spinnerLevelNo);
							Application.LoadLevelAsync("Ball_Spinner");
							LoadingBg.SetActive(true);
							_MyScript1.levelCount=spinnerLevelNo-1;
							PlayerPrefs.SetInt("_levelCountPref",_MyScript1.levelCount);
						}
						if(tempLevelChkInt>diggerFact && tempLevelChkInt<=LevelIncFactor){
							// Example with LevelIncFactor 40: level 75 is block 1, position 35, so
							// diggerLevelNo = 75-(30+40)+10 = 15.
							diggerLevelNo=levelIntValue -( 30+LevelIncFactor*((levelIntValue-1)/LevelIncFactor))+10*((levelIntValue-1)/LevelIncFactor) ;
							print("Digger::"+diggerLevelNo);
							Application.LoadLevelAsync("Ball_Digger");
							LoadingBg.SetActive(true);
							__MyScript1.levelCount=diggerLevelNo-1;
							PlayerPrefs.SetInt("__levelCountPref",__MyScript1.levelCount);
						}
					}
				}
			}
		}
	}

}
