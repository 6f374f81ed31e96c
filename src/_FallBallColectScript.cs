/*
 * Drives a bowl that catches falling balls. When one of the eight color clones hits it, the bowl
 * matching this object's name raises its static catch count and its glow. Bowls 1 to 3 fire a
 * power-up animation the first time their count exceeds _PowerUpsManager._collectedballs, and bowl
 * 4 awards 30 points with floating text. Update pulses the torch plane's tint alpha from the glow
 * value.
 */
using UnityEngine;

public class _FallBallColectScript : MonoBehaviour {

	#region All Integer or Public variables
	
	/// <summary>
	/// Static, so every bowl shares these; Start on each bowl sets all four back to 0.
	/// </summary>
	public static int _bowl1ColBalls;
	public static int _bowl2ColBalls;
	public static int _bowl3ColBalls;
	public static int _bowl4ColBalls;

	[HideInInspector]
	public float floatFactor;

	public static int tempCounter1;
	public static int tempCounter2;
	public static int tempCounter3;
	public static int tempCounter4;

	public GameObject RowClearPower;
	public GameObject ColorChangerPower;
	public GameObject ColorBlastPower;
	public GameObject AdjecentClearPower;

	public GameObject torchPlane;

	public GameObject pointTextObj;

	#endregion
	Material torchColMat;
	Color torchColor;
	
	void Start () 
	{			
		_bowl1ColBalls = 0;
		_bowl2ColBalls = 0;
		_bowl3ColBalls = 0;
		_bowl4ColBalls = 0;

		torchColMat = torchPlane.GetComponent<Renderer>().material;
		torchColor = torchColMat.GetColor("_TintColor");
		floatFactor = 0.1f;

		tempCounter4 = tempCounter3 = tempCounter2 = tempCounter1 = 0;
	}
	
	void Update () 
	{
		// PingPong swings f from 0 to 1 and back over two seconds, so the alpha runs from
		// floatFactor to twice floatFactor, such as 0.1 to 0.2 at start.
		float f = Mathf.PingPong(Time.time, 1);
	
		float factor = floatFactor + (f *floatFactor);
		Color baseColor = new Color (torchColor.r, torchColor.g, torchColor.b, factor);
		torchColMat.SetColor ("_TintColor", baseColor);
	}
	
	void OnCollisionEnter (Collision collision)
	{
		if(collision.gameObject.name == "yellow(Clone)" ||
			collision.gameObject.name == "green(Clone)" ||
			collision.gameObject.name == "blue(Clone)" ||
			collision.gameObject.name == "black(Clone)" ||
			collision.gameObject.name == "pink(Clone)" ||
			collision.gameObject.name == "purple(Clone)" ||
			collision.gameObject.name == "red(Clone)" ||
			collision.gameObject.name == "white(Clone)" 			
			)
		{

			if(this.name == "Bowl_1")
			{
				_bowl1ColBalls++;
				glowColorChanger(_bowl1ColBalls);
				if(_bowl1ColBalls > _PowerUpsManager._collectedballs)
				{
					// tempCounter1 keeps rising on later catches, so the trigger fires only when
					// it first reaches 1; bowls 2 and 3 work the same way.
					tempCounter1 ++;
					if(tempCounter1 == 1)
					{
						ColorBlastPower.GetComponent<Animator>().SetTrigger("BeginTrigger");
					}
				}
			}

			if(this.name == "Bowl_2")
			{
				_bowl2ColBalls++;
				glowColorChanger(_bowl2ColBalls);
				if(_bowl2ColBalls > _PowerUpsManager._collectedballs)
				{
					tempCounter2 ++;
					if(tempCounter2 == 1)
					{
						AdjecentClearPower.GetComponent<Animator>().SetTrigger("BeginTrigger");
					}
				}
			}

			if(this.name == "Bowl_3")
			{
				_bowl3ColBalls++;
				glowColorChanger(_bowl3ColBalls);
				if(_bowl3ColBalls > _PowerUpsManager._collectedballs)
				{
					tempCounter3 ++;
					if(tempCounter3 == 1)
					{
						ColorChangerPower.GetComponent<Animator>().SetTrigger("BeginTrigger");
					}
				}
			}

			if(this.name == "Bowl_4")
			{
				_bowl4ColBalls++;
				glowColorChanger(_bowl4ColBalls);
				GameObject point = Instantiate(pointTextObj,transform.position,transform.rotation) as GameObject;
				point.GetComponent<TextMesh>().text = "+30";
				_ScoreScript._scoreVal += 30;
			}
		}
	}

	public void glowColorChanger(int collectedBalls)
	{
		// Glow grows with the bowl's catches as a share of _ballsTypeCount and is capped at 1:
		// with 10 types and 4 catches it is 0.4.
		floatFactor = (1.0f / _PowerUpsManager._ballsTypeCount) * (collectedBalls);
		if(floatFactor >= 1)
		{
			floatFactor = 1.0f;
		}
	}
}
