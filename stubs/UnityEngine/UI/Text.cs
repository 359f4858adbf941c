// Stand-in of the Unity engine's UI: a text label; nothing is drawn.
namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text = "";
		public Color color = new Color(0, 0, 0, 1);
	}
}
