/*
 * Extension methods that change a Transform's world position: SetX replaces only x, and _MoveBy
 * adds offsets given as floats, a Vector3, or a Vector2 that leaves z unchanged.
 */
using UnityEngine;

// Generic extension methods here

static internal class _ExtensionMethods
{
	public static void SetX (this Transform trans, float x)
	{
		trans.position = new Vector3 (x, trans.position.y, trans.position.z);
	}

	public static void _MoveBy (this Transform trans, float dx = 0, float dy = 0, float dz = 0)
	{
		// Position is copied, changed and written back because Vector3 is a struct; assigning
		// trans.position.x directly does not compile.
		Vector3 position = trans.position;
		position.x += dx;
		position.y += dy;
		position.z += dz;
		trans.position = position;
	}
	
	public static void _MoveBy (this Transform trans, Vector3 dv)
	{
		Vector3 position = trans.position;
		position.x += dv.x;
		position.y += dv.y;
		position.z += dv.z;
		trans.position = position;
	}

	public static void _MoveBy (this Transform trans, Vector2 dv)
	{
		Vector3 position = trans.position;
		position.x += dv.x;
		position.y += dv.y;
		trans.position = position;
	}
}
