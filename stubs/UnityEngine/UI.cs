// Stand-in for the namespace of Unity's UI package (UnityEngine.UI): scripts only import it.
namespace UnityEngine.UI
{
	internal static class UINamespace
	{
	}
}
