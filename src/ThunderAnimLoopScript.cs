/*
 * Plays a looping texture animation on this object's material while fading it out. Every
 * AnimationPlaybackSpeed seconds the next texture is set. Each frame the _TintColor alpha is
 * lerped toward 0 on this material and on the first four children, which must exist with
 * renderers. When the accumulated speed reaches 1, the object is destroyed.
 */
using UnityEngine;

public class ThunderAnimLoopScript : MonoBehaviour {

	public Texture2D [] AnimationTextures;
	public float AnimationPlaybackSpeed = 0.25f;
	private float animationTimer;
	private int currentFrame;
	private int numberOfAnimationFrames;
	private bool isFractionCal=true;
	private Material thunderMat;
	public float fraction=0.01f;
	private bool isAlphLerp=false;
	private Color changedColor;
	private Color mainColor;
	private float speed;
	private Material child0Mat, child1Mat, child2Mat, child3Mat;

	// Use this for initialization
	void Start () 
	{
		numberOfAnimationFrames=AnimationTextures.Length;
		thunderMat=GetComponent<Renderer>().material;
		mainColor=thunderMat.GetColor("_TintColor");
		child0Mat=transform.GetChild(0).gameObject.GetComponent<Renderer>().material;
		child1Mat=transform.GetChild(1).gameObject.GetComponent<Renderer>().material;
		child2Mat=transform.GetChild(2).gameObject.GetComponent<Renderer>().material;
		child3Mat=transform.GetChild(3).gameObject.GetComponent<Renderer>().material;
	}
	
	// Update is called once per frame
	void Update () 
	{
		
		if(animationTimer<AnimationPlaybackSpeed)
		{
			animationTimer+=Time.deltaTime;
		}
		else
		{
			SetNextAnimationFrame();
			animationTimer=0.0f;
		}

		if(isFractionCal){
			isAlphLerp=true;
			// With fraction 0.01 per frame, the object lasts 100 frames before it is destroyed.
			speed=speed+fraction;
			if(speed>=1){
				speed=0;
				isAlphLerp=false;
				Destroy(gameObject);
			}
		}
		if(isAlphLerp){
			// Lerps from the current colour rather than mainColor, with a growing t, so the fade
			// speeds up as it goes.
			changedColor=Color.Lerp(thunderMat.GetColor("_TintColor"),new Color(mainColor.r,mainColor.g,mainColor.b,0),speed);
			thunderMat.SetColor("_TintColor",changedColor);
			child0Mat.SetColor("_TintColor", changedColor);
			child1Mat.SetColor("_TintColor", changedColor);
			child2Mat.SetColor("_TintColor", changedColor);
			child3Mat.SetColor("_TintColor", changedColor);
		}
	}
	
	void SetNextAnimationFrame()
	{
		// Wraps to 0 after the last texture: with 4 textures the frames go 1, 2, 3, 0.
		if (currentFrame < (numberOfAnimationFrames - 1))
		{
			currentFrame++;
		}
		else
		{
			currentFrame=0;
		}
		thunderMat.SetTexture("_MainTex",AnimationTextures[currentFrame]);
	}
}
