using UnityEngine;

/// <summary>
/// Extension methods.
/// </summary>
static class ExtensionMethods 
{
	/// <summary>
	/// Sets the x position of the transform.
	/// </summary>
	/// <param name='trans'>Transform component.</param>
	/// <param name='x'>New x position value.</param>
	/// <seealso cref="Transform.position"/>
	public static void SetX(this Transform trans, float x)
    {
        // Sets the world position, not localPosition; y and z are kept.
        trans.position = new Vector3(x, trans.position.y, trans.position.z); 
    }
	
	/// <summary>
	/// Alters the position of the transform by an amount.
	/// </summary>
	/// <param name='trans'>Transform component.</param>
	/// <param name='dx'>The change in the x axis</param>
	/// <param name='dy'>The change in the y axis</param>
	/// <param name='dz'>The change in the z axis</param>
	/// <seealso cref="Transform.position"/>
	/// <seealso cref="MoveBy(Transform, Vector3)"/>
	/// <seealso cref="MoveBy(Transform, Vector2)"/>
	public static void MoveBy(this Transform trans, float dx = 0.0f, float dy = 0.0f, float dz = 0.0f)
	{
		// Transform.position returns a Vector3 copy, so it has to be read, changed and assigned
		// back. Setting trans.position.x directly does not compile.
		Vector3 newPos = trans.position;
		// Example: (1,2,3) moved with dy 5 becomes (1,7,3).
		newPos.x += dx; newPos.y += dy; newPos.z += dz;
		trans.position = newPos;
	}
	
	/// <summary>
	/// Alters the position of the transform by the values in the given Vector3.
	/// </summary>
	/// <param name='trans'>Transform component.</param>
	/// <param name='dv'>Offset to apply to the position.</param>
	/// <seealso cref="MoveBy(Transform, float, float, float)"/>
	/// <seealso cref="Transform.position"/>
	public static void MoveBy(this Transform trans, Vector3 dv)
	{
		// Adds the whole vector; (1,2,3) plus (0,0,-3) gives (1,2,0).
		Vector3 newPos = trans.position;
		newPos.x += dv.x; newPos.y += dv.y; newPos.z += dv.z;
		trans.position = newPos;
	}
	
	/// <summary>
	/// Alters the position of the transform by the values in the given Vector2.
	/// </summary>
	/// <param name='trans'>Transform component.</param>
	/// <param name='dv'>Offset to apply to the position.</param>
	/// <seealso cref="MoveBy(Transform, float, float, float)"/>
	/// <seealso cref="Transform.position"/>
	public static void MoveBy(this Transform trans, Vector2 dv)
	{
		Vector3 newPos = trans.position;
		// A Vector2 offset leaves z unchanged.
		newPos.x += dv.x; newPos.y += dv.y;
		trans.position = newPos;
	}
	
}
