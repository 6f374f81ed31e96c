/*
 * Adds Transform helpers that rewrite the world position: SetX replaces x, and each _MoveBy
 * overload adds an offset to the current position and assigns it back.
 */
using UnityEngine;

internal static class __ExtensionMethods
{
	public static void SetX(this Transform trans, float x){
		trans.position = new Vector3(x,trans.position.y,trans.position.z);
	}
	
	public static void _MoveBy ( this Transform trans,float dx=0,float dy=0,float dz=0 ){
		Vector3 newPos = trans.position;
		newPos.x += dx;
		newPos.y += dy;
		newPos.z += dz;
		trans.position = newPos;
	}
	public static void _MoveBy ( this Transform trans,Vector3 dv )
	{
		Vector3 newPos = trans.position;
		newPos.x += dv.x;
		newPos.y += dv.y;
		newPos.z += dv.z;
		trans.position = newPos;
		
	}
	/// <summary>
	/// z is left unchanged; for example, (1,2,3) moved by (4,5) becomes (5,7,3).
	/// </summary>
	public static void _MoveBy ( this Transform trans,Vector2 dv )
	{
		Vector3 newPos = trans.position;
		newPos.x += dv.x;
		newPos.y += dv.y;
		trans.position = newPos;
	}
}
