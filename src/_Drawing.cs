using UnityEngine;
 
/// <summary>
/// Draws a line through IMGUI by stretching and rotating a 1x1 texture. It uses GUI state, so
/// callers must be inside OnGUI.
/// </summary>
public class _Drawing
{  
    public static Texture2D lineTex;
 
    /* This function takes a rect whose corners are the line's end points.
     * This will draw a line with default color. Used for
     * Quick Testing
     */
    public static void DrawLine(Rect rect)
    {
        DrawLine (rect, GUI.contentColor, 1.0f);
    }
 
    /* This function takes a rect whose corners are the line's end points.
     * This will draw a line with given color.
     */
    public static void DrawLine(Rect rect, Color color)
    {
        DrawLine (rect, color, 1.0f);
    }
 
    /* This function takes a rect whose corners are the line's end points, and width.
     * This will draw a line with given width.
     */
    public static void DrawLine(Rect rect, float width)
    {
        DrawLine (rect, GUI.contentColor, width);
    }
 
    /// <summary>
    /// The line runs from (x, y) to (x + width, y + height).
    /// </summary>
    public static void DrawLine(Rect rect, Color color, float width)
    {
        DrawLine (new Vector2 (rect.x, rect.y), new Vector2 (rect.x + rect.width, rect.y + rect.height), color, width);
    }
 
    /* This function takes a pair of 2D coordinates.
     * This will draw a line with default color
     */
    public static void DrawLine(Vector2 pointA, Vector2 pointB)
    {
        DrawLine (pointA, pointB, GUI.contentColor, 1.0f);
    }
 
    /* This function takes a pair of 2D coordinates.
     * This will draw a line with given color
     */
    public static void DrawLine(Vector2 pointA, Vector2 pointB, Color color)
    {
        DrawLine (pointA, pointB, color, 1.0f);
    }
 
    /* This function takes a pair of 2D coordinates, and width.
     * This will draw a line with given width
     */
    public static void DrawLine(Vector2 pointA, Vector2 pointB, float width)
    {
        DrawLine (pointA, pointB, GUI.contentColor, width);
    }
 
    public static void DrawLine(Vector2 pointA, Vector2 pointB, Color color, float width)
    {
        // Backup Initial GUI Matrix.
        Matrix4x4 backupMatrix = GUI.matrix;
 
        // If no line texture available, create new texture
        if (!lineTex) 
        {
            // Created once and shared by every later call.
            lineTex = new Texture2D (1, 1);
        }
 
        // Set GUI drawing color
        Color bckColor = GUI.color;
        GUI.color = color;
 
        //  Find out current rotation
        float angle = Vector3.Angle(pointB-pointA , Vector2.right); 
 
        // Vector3.Angle is unsigned (0–180). GUI y grows downward, so A(0,10) to B(10,0) gives 45,
        // which is negated to -45.
        if (pointA.y > pointB.y)
        {
            angle = -angle;
        }
 
        // Scale the line with width,
        GUIUtility.ScaleAroundPivot(new Vector2((pointB - pointA).magnitude, width), new Vector2(pointA.x,pointA.y+0.5f));
 
        // Rotate the Line with Angle.
        GUIUtility.RotateAroundPivot(angle, pointA);
 
        //Draw it.
        GUI.DrawTexture(new Rect(pointA.x, pointA.y, 1, 1), lineTex);
 
        // Restore Back saved GUI Matrix.
        GUI.matrix = backupMatrix;
 
        // Restore the saved GUI color.
        GUI.color = bckColor;
    }
}
