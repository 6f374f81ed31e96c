/*
 * Animates a LineRenderer as a sine wave: 20 points spaced 0.5 apart in x, with y = sin(i + time),
 * so the wave moves over time.
 */
using UnityEngine;

public class Test3 : MonoBehaviour {
	
	public LineRenderer lineRenderer; 
	
	public Color c1 = Color.yellow; 
	public Color c2 = Color.red; 
	public int lengthOfLineRenderer = 20;  
	// Use this for initialization  
	void Start()  
	{  
		lineRenderer = gameObject.GetComponent<LineRenderer>();

		lineRenderer.SetColors(c1, c2);  
		lineRenderer.SetWidth(0.2f, 0.2f);  
		// The loop in Update writes indices up to this count, so both rely on
		// lengthOfLineRenderer.
		lineRenderer.SetVertexCount(lengthOfLineRenderer);  
	} 
	
	
	void Update()  
	{ 
		for(int i = 0; i < lengthOfLineRenderer; i ++)  
		{  
			// Make it move  
			Vector3 pos = new Vector3(i * 0.5f,Mathf.Sin(i + Time.time), 0.0f);  
			lineRenderer.SetPosition(i, pos);  
		}  
	}  
}
