// Stand-in: the Unity UI namespace, which the game names but does not use.
namespace UnityEngine.UI
{
	internal static class Namespace { }
}
