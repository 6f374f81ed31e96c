using UnityEngine;

/// <summary>
/// GUI line helper. It must be called from OnGUI, since it relies on GUI.matrix and
/// GUI.DrawTexture.
/// </summary>
public class __Drawing{

	/// <summary>
	/// Created lazily on first draw and shared by every call.
	/// </summary>
	public static Texture2D lineTex;
	/// <summary>
	/// Draws a line on the screen.
	/// </summary>
	/// <param name="rect">Screen position.</param>
	public static void DrawLine (Rect rect)
	{
		// Overloads without a colour use GUI.contentColor, and overloads without a width use 1.
		DrawLine (rect, GUI.contentColor, 1.0f);
	}
	/// <summary>
	/// Draws a line on the screen with a color.
	/// </summary>
	/// <param name="rect">Rect.</param>
	/// <param name="color">Color.</param>
	public static void DrawLine (Rect rect, Color color)
	{
		DrawLine (rect, color, 1.0f);
	}
	/// <summary>
	/// Draws a line on the screen with a width.
	/// </summary>
	/// <param name="rect">Rect.</param>
	/// <param name="width">Width.</param>
	public static void DrawLine (Rect rect, float width)
	{
		DrawLine (rect, GUI.contentColor, width);
	}
	/// <summary>
	/// Draws a line on the screen with a color a width.
	/// </summary>
	/// <param name="rect">Rect.</param>
	/// <param name="color">Color.</param>
	/// <param name="width">Width.</param>
	public static void DrawLine (Rect rect, Color color, float width)
	{
		// The rect is read as a start point plus an offset, not as a box. For example,
		// Rect(10,20,30,40) draws from (10,20) to (40,60).
		DrawLine (new Vector2 (rect.x, rect.y), new Vector2 (rect.x + rect.width, rect.y + rect.height), color, width);
	}
	/// <summary>
	/// Draws a line on the screen between points.
	/// </summary>
	/// <param name="pointA">Point a.</param>
	/// <param name="pointB">Point b.</param>
	public static void DrawLine (Vector2 pointA, Vector2 pointB)
	{
		DrawLine(pointA, pointB, GUI.contentColor, 1.0f);
	}
	/// <summary>
	/// Draws a line on the screen between points with a color.
	/// </summary>
	/// <param name="pointA">Point a.</param>
	/// <param name="pointB">Point b.</param>
	/// <param name="color">Color.</param>
	public static void DrawLine (Vector2 pointA, Vector2 pointB, Color color)
	{
		DrawLine(pointA, pointB, color, 1.0f);
	}
	/// <summary>
	/// Draws a line on the screen between points with a width.
	/// </summary>
	/// <param name="pointA">Point a.</param>
	/// <param name="pointB">Point b.</param>
	/// <param name="width">Width.</param>
	public static void DrawLine (Vector2 pointA, Vector2 pointB, float width)
	{
		DrawLine(pointA, pointB, GUI.contentColor, width);
	}
	/// <summary>
	/// Draws a line on the screen between points with a color and width.
	/// </summary>
	/// <param name="pointA">Point a.</param>
	/// <param name="pointB">Point b.</param>
	/// <param name="color">Color.</param>
	/// <param name="width">Width.</param>
	public static void DrawLine (Vector2 pointA, Vector2 pointB, Color color, float width)
	{
		// Save the current GUI matrix, since we're going to make changes to it.
		Matrix4x4 matrix = GUI.matrix;
		
		// Generate a single pixel texture if it doesn't exist
		if (!lineTex) { lineTex = new Texture2D(1, 1); }
		
		// Store current GUI color, so we can switch it back later,
		// and set the GUI color to the color parameter
		Color savedColor = GUI.color;
		GUI.color = color;
		
		// Determine the angle of the line.
		float angle = Vector3.Angle(pointB-pointA, Vector2.right);
		
		// Vector3.Angle always returns a positive number.
		// If pointB is above pointA, then angle needs to be negative.
		if (pointA.y > pointB.y) { angle = -angle; }
		
		// Use ScaleAroundPivot to adjust the size of the line.
		// We could do this when we draw the texture, but by scaling it here we can use
		//  non-integer values for the width and length (such as sub 1 pixel widths).
		// Note that the pivot point is at +.5 from pointA.y, this is so that the width of the line
		//  is centered on the origin at pointA.
		GUIUtility.ScaleAroundPivot(new Vector2((pointB-pointA).magnitude, width), new Vector2(pointA.x, pointA.y + 0.5f));
		
		// Set the rotation for the line.
		//  The angle was calculated with pointA as the origin.
		GUIUtility.RotateAroundPivot(angle, pointA);
		
		// Finally, draw the actual line.
		// We're really only drawing a 1x1 texture from pointA.
		// The matrix operations done with ScaleAroundPivot and RotateAroundPivot will make this
		//  render with the proper width, length, and angle.
		GUI.DrawTexture(new Rect(pointA.x, pointA.y, 1, 1), lineTex);
		
		// We're done.  Restore the GUI matrix and GUI color to whatever they were before.
		GUI.matrix = matrix;
		GUI.color = savedColor;
	}
}
