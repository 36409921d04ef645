// Stand-in for Unity's UI components: a Text keeps its text and an Image its colour; nothing is drawn.
namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text;
	}

	public class Image : Component
	{
		public Color color = new Color(1f, 1f, 1f, 1f);
	}
}
