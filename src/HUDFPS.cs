using UnityEngine;

public class HUDFPS : MonoBehaviour 
{
	public float updateInterval = 0.5f;
	private float accum = 0;
	private int frames = 0;
	private float timeleft;

	void Start()
	{
		timeleft=updateInterval;
	}

	void Update()
	{
		timeleft-=Time.deltaTime;
		// Adds the instant frame rate scaled by timeScale. The average over the frames in the
		// interval is what gets shown; a frame with no time passed (timeScale 0) adds 0.
		accum+=Time.deltaTime>0 ? Time.timeScale/Time.deltaTime : 0;
		++frames;
		if(timeleft<=0.0)
		{
			float fps=accum/frames;
			string format = System.String.Format("{0:F2} FPS", fps);
			gameObject.GetComponent<TextMesh>().text = format;
			// Resets all three counters together so the next average starts clean.
			timeleft=updateInterval;
			accum=0.0f;
			frames=0;
		}
	}
}
