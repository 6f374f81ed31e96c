using UnityEngine;

public class __Test3 : MonoBehaviour {

	bool isDrawing;
	public LineRenderer lineRenderer;
	public Color c1 = Color.yellow;
	public Color c2 = Color.red;
	public int lengthOfLineRenderer = 20;


	// Use this for initialization
	void Start () 
	{
		lineRenderer=gameObject.GetComponent<LineRenderer>();
		lineRenderer.SetColors(c1, c2);
		lineRenderer.SetWidth(0.2f, 0.2f);
		
		lineRenderer.SetVertexCount(lengthOfLineRenderer);
	}
	
	// Update is called once per frame
	void Update ()
	{
		// isDrawing is never set here, so this loop only runs if the field is true.
		if(isDrawing)
		{
			
			for (int i = 0; i < lengthOfLineRenderer; i++)
			{
				// Points are half a unit apart on x, and y follows a sine that changes over time,
				// so the line ripples.
				Vector3 pos = new Vector3(i * 0.5f, Mathf.Sin(i + Time.time), 0.0f);
				lineRenderer.SetPosition(i, pos);
			}
		}
	
	}
}
