// Stand-in for Unity's UI text (UnityEngine.UI): it holds the text that would be drawn.
namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text;
	}
}
