// Stand-in for the Unity engine: text layout data (Font, TextGenerator, UIVertex, ...). There are no
// fonts: the generator lays characters out as fixed-width cells so counts and lines are real.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum TextAnchor
	{
		UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight
	}

	public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }

	public enum HorizontalWrapMode { Wrap, Overflow }

	public enum VerticalWrapMode { Truncate, Overflow }

	public sealed class Font : Object
	{
	}

	public struct TextGenerationSettings
	{
		public Font font;
		public Color color;
		public int fontSize;
		public float lineSpacing;
		public bool richText;
		public float scaleFactor;
		public FontStyle fontStyle;
		public TextAnchor textAnchor;
		public VerticalWrapMode verticalOverflow;
		public HorizontalWrapMode horizontalOverflow;
		public Vector2 generationExtents;
		public Vector2 pivot;
	}

	public struct UILineInfo
	{
		public int startCharIdx;
		public int height;
		public float topY;
	}

	[Serializable]
	public struct UIVertex
	{
		public Vector3 position;
		public Vector3 normal;
		public Vector4 tangent;
		public Color32 color;
		public Vector2 uv0;
		public Vector2 uv1;

		public static UIVertex simpleVert
		{
			get
			{
				return new UIVertex
				{
					position = Vector3.zero,
					normal = Vector3.back,
					tangent = new Vector4(1f, 0f, 0f, -1f),
					color = new Color32(255, 255, 255, 255),
					uv0 = Vector2.zero,
					uv1 = Vector2.zero
				};
			}
		}
	}

	/// <summary>Lays text out in cells of half the font size wide and one font size high.</summary>
	public sealed class TextGenerator
	{
		readonly List<UIVertex> m_Verts = new List<UIVertex>();
		readonly List<UILineInfo> m_Lines = new List<UILineInfo>();
		int m_CharacterCountVisible;

		public IList<UIVertex> verts { get { return m_Verts; } }

		public int vertexCount { get { return m_Verts.Count; } }

		public int lineCount { get { return m_Lines.Count; } }

		public int characterCountVisible { get { return m_CharacterCountVisible; } }

		public Rect rectExtents { get; private set; }

		/// <summary>
		/// Unlike Unity's generator, which measures glyphs with the font, wraps at word boundaries,
		/// strips rich-text tags and applies the anchor, this stub gives every character, tags and
		/// spaces included, the same cell. It also breaks lines mid-word, ignores alignment, pivot
		/// and style, and returns true every time.
		/// </summary>
		public bool Populate(string str, TextGenerationSettings settings)
		{
			m_Verts.Clear();
			m_Lines.Clear();
			m_CharacterCountVisible = 0;
			string text = str ?? "";
			float cellWidth = Math.Max(1, settings.fontSize) * 0.5f;
			float lineHeight = Math.Max(1, settings.fontSize) * (settings.lineSpacing > 0f ? settings.lineSpacing : 1f);
			float maxWidth = settings.horizontalOverflow == HorizontalWrapMode.Wrap && settings.generationExtents.x > 0f ? settings.generationExtents.x : float.MaxValue;
			float maxHeight = settings.verticalOverflow == VerticalWrapMode.Truncate && settings.generationExtents.y > 0f ? settings.generationExtents.y : float.MaxValue;
			float x = 0f, y = 0f;
			m_Lines.Add(new UILineInfo { startCharIdx = 0, height = (int)lineHeight, topY = 0f });
			for (int i = 0; i < text.Length; i++)
			{
				char c = text[i];
				bool newLine = c == '\n' || x + cellWidth > maxWidth;
				if (newLine)
				{
					x = 0f;
					y -= lineHeight;
					m_Lines.Add(new UILineInfo { startCharIdx = c == '\n' ? i + 1 : i, height = (int)lineHeight, topY = y });
					if (c == '\n')
						continue;
				}
				bool visible = -y + lineHeight <= maxHeight;
				if (visible)
					m_CharacterCountVisible++;
				for (int corner = 0; corner < 4; corner++)
				{
					UIVertex v = UIVertex.simpleVert;
					v.color = settings.color;
					v.position = new Vector3(x + (corner == 1 || corner == 2 ? cellWidth : 0f), y - (corner >= 2 ? lineHeight : 0f), 0f);
					m_Verts.Add(v);
				}
				x += cellWidth;
			}
			rectExtents = new Rect(0f, y - lineHeight, maxWidth == float.MaxValue ? x : maxWidth, -y + lineHeight);
			return true;
		}
	}

	public sealed class TextAsset : Object
	{
		readonly byte[] m_Bytes;

		public TextAsset() : this("") { }

		public TextAsset(string text) { m_Bytes = System.Text.Encoding.UTF8.GetBytes(text ?? ""); }

		public string text { get { return System.Text.Encoding.UTF8.GetString(m_Bytes); } }
	}
}
