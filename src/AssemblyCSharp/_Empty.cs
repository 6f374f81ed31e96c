/*
 * Declares an empty class that has only a no-argument constructor.
 */
using UnityEngine;

namespace AssemblyCSharp
{
	public class _Empty
	{
		public _Empty ()
		{
		}
	}
}
