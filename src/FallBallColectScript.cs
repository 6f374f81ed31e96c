/*
 * Sits on each bowl and counts ball collisions into static per-bowl counters that every instance's
 * Start resets. Each hit raises floatFactor, which Update uses to pulse the torch tint's alpha.
 * Bowls 1 to 3 start a power-up animation on the first hit past PowerUpsManager.collectedballs,
 * while Bowl_4 instead adds 30 points and spawns a "+30" text.
 */
using UnityEngine;

public class FallBallColectScript : MonoBehaviour {

	public static int bowl1ColBalls;
	public static int bowl2ColBalls;
	public static int bowl3ColBalls;
	public static int bowl4ColBalls;
	public GameObject RowClearPower;
	public GameObject ColorChangerPower;
	public GameObject ColorBlastPower;
	public GameObject AdjecentClearPower;
	public GameObject torchPlane;
	private Material torchColMat;
	private Color torchColor;
	[HideInInspector]
	public float floatFactor ;
	public static int tempCounter11;
	public static int tempCounter22;
	public static int tempCounter33;
	public static int tempCounter44;
	public GameObject pointTextObj;
	// Use this for initialization
	void Start () {
		bowl1ColBalls = 0;
		bowl2ColBalls = 0;
		bowl3ColBalls = 0;
		bowl4ColBalls = 0;
		torchColMat = torchPlane.GetComponent<Renderer>().material;
		// The base tint is read once; Update replaces only the alpha.
		torchColor = torchColMat.GetColor("_TintColor");
		floatFactor = 0.1f;
		int tempC = 0;
		tempCounter44 = tempC; 
		tempCounter33 = tempC; 
		tempCounter22 = tempC; 
		tempCounter11 = tempC; 
	}
	
	// Update is called once per frame
	void Update() {
		// PingPong goes from 0 to 1 and back over two seconds, so alpha pulses between floatFactor
		// and twice that value; with floatFactor 0.5 it runs from 0.5 to 1.0.
		float t = Mathf.PingPong(Time.time, 1f);
		float lerpedAlpha = floatFactor + (t *floatFactor);
		Color lerpColor = new Color(torchColor.r,torchColor.g,torchColor.b,lerpedAlpha);
		torchColMat.SetColor("_TintColor", lerpColor);
	}
	void OnCollisionEnter(Collision collision)
	{
		// Only the clone names of the eight ball prefabs count as collected balls.
		if (collision.gameObject.name == "yellow(Clone)"|| collision.gameObject.name == "green(Clone)"|| collision.gameObject.name == "blue(Clone)"|| collision.gameObject.name == "black(Clone)"|| collision.gameObject.name == "pink(Clone)"|| collision.gameObject.name == "purple(Clone)"||collision.gameObject.name == "red(Clone)"|| collision.gameObject.name == "white(Clone)")
		{
			if (this.gameObject.name == "Bowl_1")
			{
				bowl1ColBalls ++;
				glowColorChanger(bowl1ColBalls);
				// The count must exceed the threshold, and tempCounter11 equals 1 only on the
				// first such hit, so the trigger fires once.
				if (bowl1ColBalls>PowerUpsManager.collectedballs)
				{
					tempCounter11++;
					if (tempCounter11 == 1)
					{
					RowClearPower.GetComponent<Animator>().SetTrigger("BeginTrigger");
					}
				}
			}
			if (this.gameObject.name == "Bowl_2")
			{
				bowl2ColBalls ++;
				glowColorChanger(bowl2ColBalls);
				if (bowl2ColBalls>PowerUpsManager.collectedballs)
				{
					tempCounter22++;
					if (tempCounter22 == 1)
					{
					AdjecentClearPower.GetComponent<Animator>().SetTrigger("BeginTrigger");
						Debug.Log("2222222222222");
					}}
			}
			if (this.gameObject.name == "Bowl_3")
			{
				bowl3ColBalls ++;
				glowColorChanger(bowl3ColBalls);
				if (bowl3ColBalls>PowerUpsManager.collectedballs)
				{
					tempCounter33++;
					if (tempCounter33 == 1)
					{
					ColorChangerPower.GetComponent<Animator>().SetTrigger("BeginTrigger");
						Debug.Log("3333333333333333");
				}}
			}

			if (this.gameObject.name == "Bowl_4")
			{
				bowl4ColBalls ++;
				glowColorChanger(bowl4ColBalls);
				// Bowl_4 has no threshold; it scores 30 on every ball.
				GameObject pointText = Instantiate(pointTextObj, transform.position, transform.rotation) as GameObject;
				pointText.GetComponent<TextMesh>().text = "+30";
				ScoreScript.scoreVal += 30f;
			}
		}
		}
	/// <summary>
	/// Brightness grows with the count and is capped at 1. For example, with ballsTypeCount 8 and 3
	/// balls: 1/8 × 3 = 0.375.
	/// </summary>
	public void glowColorChanger(int collectedBalls)
	{
			floatFactor = 1f/ (PowerUpsManager.ballsTypeCount) * (collectedBalls);
		if (floatFactor >=1f)
		{
			floatFactor =1f;
		}

	}
}
