// Stand-in for the Unity engine: the immediate-mode GUI and the UI Text that the game's scripts call.
// Nothing is drawn: each control is kept, kind and label, for the player's screen.

namespace UnityEngine {

	public enum ScaleMode {
		StretchToFill
	}

	public class GUIStyleState {
		public Color textColor;
	}

	public class GUIStyle {
		public GUIStyleState normal = new GUIStyleState (), hover = new GUIStyleState ();
		public int fontSize;
	}

	public class GUISkin : Object {
		public GUIStyle box = new GUIStyle (), button = new GUIStyle (), textField = new GUIStyle ();
	}

	public static class GUI {
		internal static GUISkin defaultSkin = new GUISkin (), current = defaultSkin;
		public static Matrix4x4 matrix;
		public static bool enabled = true;
		public static Color color = Color.white;

		// Null sets the default skin back.
		public static GUISkin skin {
			get { return current; }
			set { current = value ?? defaultSkin; }
		}

		public static bool Button (Rect position, string text) {
			return Player.Draw ("Button", text);
		}

		public static void Box (Rect position, string text) {
			Player.Draw ("Box", text);
		}

		public static void Label (Rect position, string text) {
			Player.Draw ("Label", text);
		}

		public static string TextField (Rect position, string text, int maxLength) {
			if (Player.typed != null) {
				text += Player.typed;
				Player.typed = null;
				if (text.Length > maxLength)
					text = text.Substring (0, maxLength);
			}
			Player.Draw ("TextField", text);
			return text;
		}

		public static void DrawTexture (Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend, float imageAspect) {
			Player.Draw ("DrawTexture", image ? image.name : "");
		}
	}
}

namespace UnityEngine.UI {
	public class Text : Component {
		public string text = "";
	}
}
