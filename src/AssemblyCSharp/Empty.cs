/*
 * Declares an empty class whose parameterless constructor does nothing.
 */
namespace AssemblyCSharp
{
	public class Empty
	{
		public Empty()
		{
		}
	}
}
