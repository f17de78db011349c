/*
 * Stand-in for the Unity engine's immediate-mode GUI, input and screen (UnityEngine). Nothing is
 * rendered: each control drawn in a frame is kept in GUI.drawn for the host to print, and the
 * host feeds the input of one frame at a time. A tap is a mouse click and a touch at once.
 */
using System.Collections.Generic;

namespace UnityEngine {

	public static class GUI {
		/// <summary>
		/// Kept as set; controls take a tap in the order they are drawn.
		/// </summary>
		public static int depth;

		/// <summary>
		/// This frame's controls: kind, rectangle, and texture name or text.
		/// </summary>
		public static readonly List<string> drawn = new List<string>();
		static bool tapUsed;

		internal static void BeginFrame () {
			drawn.Clear();
			tapUsed = false;
		}

		public static bool Button (Rect position, Texture image, GUIStyle style) {
			return Control("Button", position, image == null ? "(none)" : image.name);
		}

		public static bool Button (Rect position, string text) {
			return Control("Button", position, text);
		}

		public static bool Button (Rect position, string text, GUIStyle style) {
			return Control("Button", position, text);
		}

		public static void Box (Rect position, Texture image, GUIStyle style) {
			drawn.Add("Box " + position + " " + (image == null ? "(none)" : image.name));
		}

		public static void Box (Rect position, string text, GUIStyle style) {
			drawn.Add("Box " + position + " " + text);
		}

		/// <summary>
		/// True in the frame of a tap inside the rectangle; the first button that takes a tap uses
		/// it up.
		/// </summary>
		static bool Control (string kind, Rect position, string label) {
			drawn.Add(kind + " " + position + " " + label);
			if (tapUsed || Input.tap == null || !position.Contains(Input.tap.Value)) {
				return false;
			}
			tapUsed = true;
			return true;
		}
	}

	/// <summary>
	/// Layout is not rendered: its controls are never pressed.
	/// </summary>
	public static class GUILayout {
		public static void BeginHorizontal () { }
		public static void EndHorizontal () { }
		public static void BeginVertical () { }
		public static void EndVertical () { }
		public static bool Button (string text, params GUILayoutOption[] options) { return false; }
		public static void Label (string text, params GUILayoutOption[] options) { }
		public static string TextField (string text) { return text; }
		public static GUILayoutOption MinHeight (float minHeight) { return new GUILayoutOption(); }
		public static GUILayoutOption MaxWidth (float maxWidth) { return new GUILayoutOption(); }
	}

	public class GUILayoutOption { }

	public class GUIStyle {
		public int fontSize;
		public TextAnchor alignment;
		public bool wordWrap;
		public RectOffset padding;
		public bool stretchHeight;
		public bool stretchWidth;
	}

	/// <summary>
	/// Layout is not rendered, so the padding is not kept.
	/// </summary>
	public class RectOffset {
		public RectOffset (int left, int right, int top, int bottom) { }
	}

	public enum TextAnchor { UpperLeft }

	/// <summary>
	/// Drawn by the engine each frame while it lives.
	/// </summary>
	public class GUIText : Component {
		public string text;
	}

	public static class Input {
		static readonly HashSet<string> keys = new HashSet<string>();

		/// <summary>
		/// This frame's tap in GUI coordinates (origin top-left), or null.
		/// </summary>
		internal static Vector2? tap;

		/// <summary>
		/// For the host: a key pressed in the next frame.
		/// </summary>
		public static void Press (string key) {
			keys.Add(key);
		}

		/// <summary>
		/// For the host: a tap in the next frame at a screen point, origin top-left.
		/// </summary>
		public static void Tap (float x, float y) {
			tap = new Vector2(x, y);
		}

		internal static void Clear () {
			keys.Clear();
			tap = null;
		}

		public static bool GetKeyDown (string name) {
			return keys.Contains(name);
		}

		public static bool GetMouseButtonDown (int button) {
			return button == 0 && tap != null;
		}

		/// <summary>
		/// y counts from the bottom of the screen, as in the engine.
		/// </summary>
		public static Vector3 mousePosition {
			get { return tap == null ? new Vector3(0, 0, 0) : new Vector3(tap.Value.x, Screen.height - tap.Value.y, 0); }
		}

		public static int touchCount { get { return tap == null ? 0 : 1; } }

		public static Touch GetTouch (int index) {
			return new Touch { phase = TouchPhase.Began };
		}
	}

	public struct Touch {
		public TouchPhase phase;
	}

	public enum TouchPhase { Began }

	public static class Screen {
		public static int width = 1280;
		public static int height = 680;
		public static ScreenOrientation orientation { get { return ScreenOrientation.Landscape; } }
	}

	public enum ScreenOrientation { Landscape }
}
