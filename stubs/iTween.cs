// Stand-in for the iTween add-on: named paths (iTweenPath) and PutOnPath, which places an object
// at a fraction of a path's length (straight segments between its nodes).
using System.Collections.Generic;
using UnityEngine;

public class iTweenPath : MonoBehaviour
{
	public string pathName = "";
	public List<Vector3> nodes = new List<Vector3>();

	public static Vector3[] GetPath(string requestedName)
	{
		foreach (var g in Player.Objects())
		{
			var p = g.GetComponent<iTweenPath>();
			if (p != null && p.pathName == requestedName) return p.nodes.ToArray();
		}
		return null;
	}
}

public static class iTween
{
	public static void PutOnPath(GameObject target, Vector3[] path, float percent)
	{
		if (path == null || path.Length == 0) return;
		float total = 0;
		for (int i = 1; i < path.Length; i++) total += Vector3.Distance(path[i - 1], path[i]);
		float want = Mathf.Clamp01(percent) * total;
		for (int i = 1; i < path.Length; i++)
		{
			float seg = Vector3.Distance(path[i - 1], path[i]);
			if (want <= seg || i == path.Length - 1)
			{
				target.transform.position = Vector3.Lerp(path[i - 1], path[i], seg > 0 ? want / seg : 1);
				return;
			}
			want -= seg;
		}
		target.transform.position = path[0];
	}
}
