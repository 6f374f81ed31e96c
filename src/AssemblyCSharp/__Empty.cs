/*
 * Namespace that holds an empty class with only a no-argument constructor.
 */
namespace AssemblyCSharp
{
	public class __Empty
	{
		public __Empty ()
		{
		}
	}
}
