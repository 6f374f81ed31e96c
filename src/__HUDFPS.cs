using UnityEngine;

public class __HUDFPS : MonoBehaviour {

	public float updateInterval = 0.5F;
	private float accum   = 0; // FPS accumulated over the interval
	private int frames  = 0; // Frames drawn over the interval
	private float timeleft; // Left time for current interval

	void Start()
	{
		timeleft = updateInterval;  
	}


	void Update()
	{
		timeleft -= Time.deltaTime;
		// Averages per-frame FPS scaled by timeScale, not frames over elapsed time. Frames of 0.01
		// s and 0.03 s show 66.67, not 50; a frame with timeScale 0 (no time passed) counts 0.
		accum += Time.deltaTime>0 ? Time.timeScale/Time.deltaTime : 0;
		++frames;

		// Interval ended - update GUI text and start new interval
		if( timeleft <= 0.0 )
		{
			// display two fractional digits (f2 format)
			float fps = accum/frames;

			
			string format = System.String.Format("{0:F2} FPS",fps);
			// Requires a TextMesh on the same object.
			gameObject.GetComponent<TextMesh>().text = format;
			
			timeleft = updateInterval;
			accum = 0.0f;
			frames = 0;
		}
	}
}
