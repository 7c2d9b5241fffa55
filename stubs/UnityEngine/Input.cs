// Stand-in for the Unity engine: input. No device is attached: no touches, keys or mouse buttons unless
// the host sets them (Input.touches is a host-side hook).
using System.Collections.Generic;

namespace UnityEngine
{
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public int fingerId { get; set; }
		public Vector2 position { get; set; }
		public Vector2 deltaPosition { get; set; }
		public float deltaTime { get; set; }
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

		/// <summary>
		/// This is always zero here. Unity reports the device's accelerometer reading.
		/// </summary>
		public static Vector3 acceleration { get { return Vector3.zero; } }

		public static Gyroscope gyro { get { return s_Gyro; } }

		static bool CurrentFrame() { return s_KeyFrame == Time.frameCount; }

		public static bool GetKeyDown(KeyCode key) { return CurrentFrame() && s_Down.Contains(key); }

		public static bool GetKeyUp(KeyCode key) { return CurrentFrame() && s_Up.Contains(key); }
	}

	public enum TouchScreenKeyboardType
	{
		Default, ASCIICapable, NumbersAndPunctuation, URL, NumberPad, PhonePad, NamePhonePad, EmailAddress
	}

	/// <summary>The on-screen keyboard; there is none on this host (isSupported is false).</summary>
	public sealed class TouchScreenKeyboard
	{
		public static bool hideInput { get; set; }

		public string text { get; set; }

		public bool active { get; set; }

		public bool done { get; private set; }

		public bool wasCanceled { get; private set; }

		public static TouchScreenKeyboard Open(string text, TouchScreenKeyboardType keyboardType, bool autocorrection = true, bool multiline = false, bool secure = false, bool alert = false, string textPlaceholder = "")
		{
			// The keyboard comes back already done and inactive, with the text unchanged. In Unity
			// it stays active until the user finishes, and only then does done turn true.
			return new TouchScreenKeyboard { text = text, active = false, done = true };
		}
	}
}
