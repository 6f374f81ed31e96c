using UnityEngine;

public class _Test3 : MonoBehaviour {

	private bool isDrawing;
	 
	public LineRenderer lineRenderer;
	 
	public Color c1 = Color.yellow;
	public Color c2 = Color.red;
	public int lengthOfLineRenderer = 20;
	 
	void Start() {
	lineRenderer = gameObject.GetComponent<LineRenderer>();
	lineRenderer.SetColors(c1, c2);
	lineRenderer.SetWidth(0.2f,0.2f);
	lineRenderer.SetVertexCount(lengthOfLineRenderer);}
	 
	void Update()
	{
		// isDrawing is never set here, so the sine line only draws if it is changed elsewhere.
		if (isDrawing) {
				for (int i = 0; i < lengthOfLineRenderer; i++) {
						Vector3 pos = new Vector3 (i * 0.5f, Mathf.Sin (i + Time.time), 0.0f);
						lineRenderer.SetPosition (i, pos);
				}
		}

	}
}
