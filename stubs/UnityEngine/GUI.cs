// Stand-in for the Unity engine: the immediate-mode GUI (GUI, GUILayout, GUIUtility, GUIStyle, GUISkin).
// Nothing is drawn and no button is ever pressed; the state (colours, matrix) is kept.
namespace UnityEngine
{
	public class GUIStyle
	{
		public int fontSize { get; set; }
		public bool wordWrap { get; set; }
		public TextAnchor alignment { get; set; }
		public FontStyle fontStyle { get; set; }

		public GUIStyle() { }

		public GUIStyle(GUIStyle other)
		{
			fontSize = other.fontSize;
			wordWrap = other.wordWrap;
			alignment = other.alignment;
			fontStyle = other.fontStyle;
		}
	}

	public sealed class GUISkin : ScriptableObject
	{
		public GUIStyle button { get; set; } = new GUIStyle();
	}

	public sealed class GUILayoutOption
	{
		internal readonly float value;

		internal GUILayoutOption(float value) { this.value = value; }
	}

	public static class GUI
	{
		public static Color color { get; set; } = Color.white;
		public static Color contentColor { get; set; } = Color.white;
		public static Matrix4x4 matrix { get; set; } = Matrix4x4.identity;
		public static GUISkin skin { get; set; } = new GUISkin();

		public static void DrawTexture(Rect position, Texture image) { }
	}

	public static class GUILayout
	{
		public static void BeginArea(Rect screenRect) { }

		public static void EndArea() { }

		public static bool Button(string text, GUIStyle style, params GUILayoutOption[] options) { return false; }

		public static GUILayoutOption Height(float height) { return new GUILayoutOption(height); }
	}

	public static class GUIUtility
	{
		/// <summary>Scales GUI.matrix around a pivot point.</summary>
		public static void ScaleAroundPivot(Vector2 scale, Vector2 pivotPoint)
		{
			GUI.matrix = Matrix4x4.TRS(pivotPoint, Quaternion.identity, new Vector3(scale.x, scale.y, 1f))
				* Matrix4x4.TRS(-pivotPoint, Quaternion.identity, Vector3.one) * GUI.matrix;
		}

		/// <summary>Rotates GUI.matrix around a pivot point.</summary>
		public static void RotateAroundPivot(float angle, Vector2 pivotPoint)
		{
			GUI.matrix = Matrix4x4.TRS(pivotPoint, Quaternion.Euler(0f, 0f, angle), Vector3.one)
				* Matrix4x4.TRS(-pivotPoint, Quaternion.identity, Vector3.one) * GUI.matrix;
		}
	}
}
