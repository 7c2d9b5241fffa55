// Stand-in for the Unity engine: input. No device is attached: no touches, keys or mouse buttons unless
// the host sets them (Input.touches / Input.SetKeyDown are host-side hooks).
using System.Collections.Generic;

namespace UnityEngine
{
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public int fingerId { get; set; }
		public Vector2 position { get; set; }
		public Vector2 rawPosition { get; set; }
		public Vector2 deltaPosition { get; set; }
		public float deltaTime { get; set; }
		public int tapCount { get; set; }
		public TouchPhase phase { get; set; }
	}

	public enum KeyCode
	{
		None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32,
		Alpha0 = 48, Alpha1 = 49, Alpha2 = 50, Alpha3 = 51, Alpha4 = 52, Alpha5 = 53, Alpha6 = 54, Alpha7 = 55, Alpha8 = 56, Alpha9 = 57,
		A = 97, B = 98, C = 99, D = 100, E = 101, F = 102, G = 103, H = 104, I = 105, J = 106, K = 107, L = 108, M = 109,
		N = 110, O = 111, P = 112, Q = 113, R = 114, S = 115, T = 116, U = 117, V = 118, W = 119, X = 120, Y = 121, Z = 122,
		UpArrow = 273, DownArrow = 274, RightArrow = 275, LeftArrow = 276,
		F1 = 282, F2 = 283, F3 = 284, F4 = 285, F5 = 286,
		LeftShift = 304, RightShift = 303, LeftControl = 306, RightControl = 305,
		Mouse0 = 323, Mouse1 = 324, Mouse2 = 325
	}

	public sealed class Gyroscope
	{
		public bool enabled { get; set; }
		public Vector3 rotationRate { get { return Vector3.zero; } }
		public Quaternion attitude { get { return Quaternion.identity; } }
	}

	public static class Input
	{
		static readonly Gyroscope s_Gyro = new Gyroscope();
		static readonly HashSet<KeyCode> s_Down = new HashSet<KeyCode>();
		static readonly HashSet<KeyCode> s_Up = new HashSet<KeyCode>();
		static int s_KeyFrame = -1;

		/// <summary>Host-side: the touches of the current frame.</summary>
		public static Touch[] touches { get; set; } = new Touch[0];

		public static int touchCount { get { return touches.Length; } }

		public static Touch GetTouch(int index) { return touches[index]; }

		public static bool touchSupported { get { return false; } }

		public static bool multiTouchEnabled { get; set; } = true;

		public static Vector3 mousePosition { get; set; }

		public static Vector2 mouseScrollDelta { get; set; }

		public static bool mousePresent { get { return false; } }

		public static Vector3 acceleration { get { return Vector3.zero; } }

		public static Gyroscope gyro { get { return s_Gyro; } }

		public static bool anyKey { get { return false; } }

		public static bool anyKeyDown { get { return CurrentFrame() && s_Down.Count > 0; } }

		/// <summary>Host-side: presses (or releases) a key for the next frame run.</summary>
		public static void SetKeyDown(KeyCode key, bool down)
		{
			if (s_KeyFrame != Time.frameCount + 1)
			{
				s_Down.Clear();
				s_Up.Clear();
			}
			s_KeyFrame = Time.frameCount + 1;
			(down ? s_Down : s_Up).Add(key);
		}

		static bool CurrentFrame() { return s_KeyFrame == Time.frameCount; }

		public static bool GetKeyDown(KeyCode key) { return CurrentFrame() && s_Down.Contains(key); }

		public static bool GetKeyUp(KeyCode key) { return CurrentFrame() && s_Up.Contains(key); }

		public static bool GetKey(KeyCode key) { return GetKeyDown(key); }

		public static bool GetKeyDown(string name) { return false; }

		public static bool GetMouseButton(int button) { return false; }

		public static bool GetMouseButtonDown(int button) { return false; }

		public static bool GetMouseButtonUp(int button) { return false; }

		public static float GetAxis(string axisName) { return 0f; }

		public static bool GetButtonDown(string buttonName) { return false; }
	}

	public enum TouchScreenKeyboardType
	{
		Default, ASCIICapable, NumbersAndPunctuation, URL, NumberPad, PhonePad, NamePhonePad, EmailAddress
	}

	/// <summary>The on-screen keyboard; there is none on this host (isSupported is false).</summary>
	public sealed class TouchScreenKeyboard
	{
		public static bool isSupported { get { return false; } }

		public static bool hideInput { get; set; }

		public static bool visible { get { return false; } }

		public static Rect area { get { return new Rect(0f, 0f, 0f, 0f); } }

		public string text { get; set; }

		public bool active { get; set; }

		public bool done { get; private set; }

		public bool wasCanceled { get; private set; }

		public static TouchScreenKeyboard Open(string text) { return Open(text, TouchScreenKeyboardType.Default); }

		public static TouchScreenKeyboard Open(string text, TouchScreenKeyboardType keyboardType, bool autocorrection = true, bool multiline = false, bool secure = false, bool alert = false, string textPlaceholder = "")
		{
			return new TouchScreenKeyboard { text = text, active = false, done = true };
		}
	}
}
