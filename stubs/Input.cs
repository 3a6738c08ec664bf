// Stand-in for the game engine's input, screen, time, sound, physics, GUI and application calls (UnityEngine), not the
// engine itself: the host (the example or a test) sets the input, and the frame loop in Engine.cs reads it.
using System;

namespace UnityEngine {
	public enum KeyCode { Escape }
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch {
		public Vector2 position;
		public TouchPhase phase;
	}

	public class TouchScreenKeyboard { }

	public static class Input {
		public static Vector3 mousePosition;
		public static Touch[] touches = new Touch[0];
		public static int touchCount { get { return touches.Length; } }
		public static Touch GetTouch (int index) { return touches[index]; }
		public static bool GetMouseButtonDown (int button) { return button == 0 && Engine.pressed != null; }
		public static bool GetKeyDown (KeyCode key) { return Engine.keys.Contains(key); }
	}

	public static class Screen {
		public static int width = 1280;
		public static int height = 720;
	}

	public static class Time {
		public static readonly float deltaTime = 0.02f;
	}

	public static class Random {
		static System.Random generator = new System.Random();
		// From min to max - 1.
		public static int Range (int min, int max) { return generator.Next(min, max); }
	}

	public static class Debug {
		public static void Log (object message) { Engine.Print("log " + message); }
	}

	public static class Application {
		public static int loadedLevel;
		public static void LoadLevel (int index) { Engine.levelToLoad = index; }
		public static void Quit () { Engine.quit = true; Engine.Print("quit"); }
	}

	public static class AudioListener {
		public static float volume = 1;
	}

	public static class AudioSource {
		public static void PlayClipAtPoint (AudioClip clip, Vector3 position) {
			Engine.Print("sound " + (clip == null ? "none" : clip.name) + " at " + position + " volume " + AudioListener.volume);
		}
	}

	public struct Ray { }

	public struct RaycastHit {
		public Transform transform;
	}

	public static class Physics {
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);

		// Hits the object that the host pressed in this frame, while its collider is enabled.
		public static bool Raycast (Ray ray, out RaycastHit hit) {
			bool hits = Engine.pressed != null && Engine.pressed.collider.enabled;
			hit = new RaycastHit { transform = hits ? Engine.pressed.transform : null };
			return hits;
		}
	}

	public class GUIStyleState {
		public Color textColor;
	}

	public class GUIStyle {
		public Font font;
		public GUIStyleState normal = new GUIStyleState();
		public int fontSize;
	}

	public static class GUI {
		public static Matrix4x4 matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(1, 1, 1));

		// The text that the host typed at a point inside the rect in this frame, cut to maxLength; else the given text.
		public static string TextField (Rect position, string text, int maxLength, GUIStyle style = null) {
			if (Engine.typed == null || !Hit(position, Engine.typedAt))
				return text;
			return Engine.typed.Length > maxLength ? Engine.typed.Substring(0, maxLength) : Engine.typed;
		}

		public static bool Button (Rect position, string text) {
			return Engine.clickedAt.HasValue && Hit(position, Engine.clickedAt.Value);
		}

		public static void Box (Rect position, string text) { }

		static bool Hit (Rect position, Vector2 point) {
			Vector3 from = matrix.MultiplyPoint(new Vector3(position.x, position.y, 0));
			Vector3 to = matrix.MultiplyPoint(new Vector3(position.x + position.width, position.y + position.height, 0));
			return point.x >= from.x && point.x <= to.x && point.y >= from.y && point.y <= to.y;
		}
	}
}
