// Plain stand-in of Unity's UI components (namespace UnityEngine.UI): they keep what the game
// sets on them; nothing is drawn.
namespace UnityEngine.UI {
	public class Text : Component {
		public string text = string.Empty;
		public TextAnchor alignment;
	}

	public class Image : Component {
		public Color color = Color.white;
		public Sprite sprite;

		/// <summary>
		/// Sizes the image to its sprite in Unity; there is no size to set here.
		/// </summary>
		public void SetNativeSize(){
		}
	}
}
