/*
 * Bowl collider that counts the colored balls landing in it and makes a torch plane glow harder as
 * the count grows. Counters are static, one set per bowl, and are chosen by this object's name
 * (Bowl_1 to Bowl_4). Start resets them all. Bowls 1 to 3 start a power-up animation once their
 * count passes __PowerUpsManager.__collectedballs. Bowl 4 instead spawns a "+30" text. Update
 * pulses the glow alpha from floatFactor.
 */
using UnityEngine;

public class __FallBallColectScript : MonoBehaviour {

	public static int __bowl1ColBalls;
	public static int __bowl2ColBalls;
	public static int __bowl3ColBalls;
	public static int __bowl4ColBalls;

	public GameObject RowClearPower;
	public GameObject ColorChangerPower;
	public GameObject ColorBlastPower;
	public GameObject AdjecentClearPower;
	

	public GameObject torchPlane;
	private Material torchColMat ;
	private  Color torchColor; 

	/// <summary>
	/// Glow level from 0 to 1. It is set by glowColorChanger and starts at 0.1.
	/// </summary>
	[HideInInspector]
	public float floatFactor ;


	/// <summary>
	/// Each counter counts collections past the power threshold, so the animation fires only when
	/// it first reaches 1.
	/// </summary>
	public static int tempCounter1111;
	public static int tempCounter2222;
	public static int tempCounter3333;
	public static int tempCounter4444;
	
	public static int __bowl1Collection;
	public static int __bowl2Collection;
	public static int __bowl3Collection;
	public static int __bowl4Collection;

	public GameObject pointTextObj;
	// Use this for initialization
	void Start () {
		__bowl1ColBalls = 0;
		__bowl2ColBalls = 0;
		__bowl3ColBalls = 0;
		__bowl4ColBalls = 0;

		torchColMat = torchPlane.GetComponent<Renderer>().material;
		torchColor = torchColMat.GetColor("_TintColor"); 
		floatFactor = 0.1f ;
		
		tempCounter4444 = tempCounter3333 = tempCounter2222 = tempCounter1111 = 0;
		__bowl4Collection = __bowl3Collection = __bowl2Collection = __bowl1Collection = 0;
	}
	
	// Update is called once per frame
	void Update () {
		float pingPongFactor=Mathf.PingPong(Time.time,1);
		// PingPong runs between 0 and 1, so alpha swings from floatFactor to twice floatFactor.
		// For example, floatFactor 0.5 pulses from 0.5 to 1.0.
		float temp =  floatFactor + pingPongFactor*floatFactor ;
		
		Color changColor = new Color(torchColor.r,torchColor.g,torchColor.b,temp);
		torchColMat.SetColor("_TintColor",changColor);
	}

	void OnCollisionEnter(Collision collision)
	{
		// Only the eight colored clone names count, so other objects landing here change nothing.
		if((collision.gameObject .name=="yellow(Clone)" || collision.gameObject .name=="green(Clone)" || collision.gameObject .name=="blue(Clone)" ||collision.gameObject .name=="black(Clone)" || collision.gameObject .name=="pink(Clone)" ||collision.gameObject .name=="purple(Clone)" ||collision.gameObject .name=="red(Clone)" || collision.gameObject .name=="white(Clone)"))
		{
			if(name=="Bowl_1")
			{
				__bowl1ColBalls ++;
				__bowl1Collection ++;
				
				glowColorChanger(__bowl1ColBalls);
				if(__bowl1ColBalls > __PowerUpsManager.__collectedballs)
				{
					tempCounter1111++;
					if(tempCounter1111 == 1)
					{
						ColorBlastPower.GetComponent<Animator>().SetTrigger("BeginTrigger");
					}
				}

			}
			if(name=="Bowl_2")
			{
				__bowl2ColBalls ++;
				__bowl2Collection ++;

				glowColorChanger(__bowl2ColBalls);
				if(__bowl2ColBalls > __PowerUpsManager.__collectedballs)
				{
					tempCounter2222++;
					if(tempCounter2222 == 1)
					{
						AdjecentClearPower.GetComponent<Animator>().SetTrigger("BeginTrigger");
					}
				}

			}
			if(name=="Bowl_3")
			{
				__bowl3ColBalls ++;
				__bowl3Collection ++;

				glowColorChanger(__bowl3ColBalls);
				if(__bowl3ColBalls > __PowerUpsManager.__collectedballs)
				{
					tempCounter3333++;
					if(tempCounter3333 == 1)
					{
						ColorChangerPower.GetComponent<Animator>().SetTrigger("BeginTrigger");
					}
				}
			
			}
			if(name=="Bowl_4")
			{
				__bowl4ColBalls ++;
				__bowl4Collection ++;

				glowColorChanger(__bowl4ColBalls);

				GameObject tempObj = (GameObject)Instantiate(pointTextObj,transform.position,transform.rotation);
				tempObj.GetComponent<TextMesh>().text = "+30";
			}
		}
	}

	/// <summary>
	/// The float division turns the count into a fraction of __ballsTypeCount. For example, 2 balls
	/// of 4 types give 0.5. The value is capped at 1.
	/// </summary>
	public void glowColorChanger(int collectedBalls)
	{
		floatFactor = 1.0f/ __PowerUpsManager.__ballsTypeCount * collectedBalls ;
		if(floatFactor >= 1.0f)
		{
			floatFactor = 1.0f;
		}
	}



}
