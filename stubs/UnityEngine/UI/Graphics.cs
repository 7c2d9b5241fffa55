// Stand-in for the Unity engine: UnityEngine.UI graphics (Graphic, Text, Image, RawImage, mesh effects,
// VertexHelper). They hold their values; nothing is drawn. Mesh effects run when something asks for
// the mesh (VertexHelper is a plain vertex list).
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	[RequireComponent(typeof(RectTransform), typeof(CanvasRenderer))]
	public abstract class Graphic : UIBehaviour
	{
		[SerializeField] protected Material m_Material;
		[SerializeField] Color m_Color = Color.white;
		[SerializeField] bool m_RaycastTarget = true;

		public virtual Color color { get { return m_Color; } set { m_Color = value; SetVerticesDirty(); } }

		/// <summary>
		/// With no material set this returns null, whereas Unity falls back to the default UI
		/// material.
		/// </summary>
		public virtual Material material { get { return m_Material; } set { m_Material = value; } }

		public bool raycastTarget { get { return m_RaycastTarget; } set { m_RaycastTarget = value; } }

		public RectTransform rectTransform { get { return transform as RectTransform; } }

		public virtual void SetAllDirty()
		{
			SetLayoutDirty();
			SetVerticesDirty();
			SetMaterialDirty();
		}

		/// <summary>
		/// These three are empty here, while Unity queues the graphic for a canvas rebuild and
		/// fires its dirty callbacks. Only Text overrides one of them, to redo its layout.
		/// </summary>
		public virtual void SetLayoutDirty() { }

		public virtual void SetVerticesDirty() { }

		public virtual void SetMaterialDirty() { }

		/// <summary>
		/// This ignores the point and camera. Unity also consults CanvasGroups that block raycasts
		/// and any raycast filters up the hierarchy.
		/// </summary>
		public virtual bool Raycast(Vector2 sp, Camera eventCamera) { return isActiveAndEnabled; }

		/// <summary>Fills the vertex list for this graphic (a quad over the rect by default).</summary>
		protected virtual void OnPopulateMesh(VertexHelper vh)
		{
			Rect r = rectTransform != null ? rectTransform.rect : new Rect(0f, 0f, 0f, 0f);
			vh.Clear();
			vh.AddVert(new Vector3(r.xMin, r.yMin), color, new Vector2(0f, 0f));
			vh.AddVert(new Vector3(r.xMin, r.yMax), color, new Vector2(0f, 1f));
			vh.AddVert(new Vector3(r.xMax, r.yMax), color, new Vector2(1f, 1f));
			vh.AddVert(new Vector3(r.xMax, r.yMin), color, new Vector2(1f, 0f));
			vh.AddTriangle(0, 1, 2);
			vh.AddTriangle(2, 3, 0);
		}
	}

	public interface IMeshModifier
	{
		void ModifyMesh(Mesh mesh);

		void ModifyMesh(VertexHelper verts);
	}

	public abstract class MaskableGraphic : Graphic
	{
		public virtual void RecalculateClipping() { }
	}

	public class Text : MaskableGraphic
	{
		[SerializeField] protected string m_Text = "";
		readonly TextGenerator m_Generator = new TextGenerator();

		public virtual string text
		{
			get { return m_Text; }
			set
			{
				string v = value ?? "";
				if (m_Text == v)
					return;
				m_Text = v;
				SetVerticesDirty();
			}
		}

		public Font font { get; set; }

		/// <summary>
		/// Unlike Unity, setting this or the other plain properties below does not mark the text
		/// dirty, so cachedTextGenerator keeps its old layout until the text or color changes.
		/// </summary>
		public int fontSize { get; set; } = 14;

		public FontStyle fontStyle { get; set; }

		public TextAnchor alignment { get; set; }

		public bool supportRichText { get; set; } = true;

		public float lineSpacing { get; set; } = 1f;

		public HorizontalWrapMode horizontalOverflow { get; set; }

		public VerticalWrapMode verticalOverflow { get; set; }

		/// <summary>
		/// This is fixed at 1 here; Unity derives it from the canvas scale factor and the font.
		/// </summary>
		public float pixelsPerUnit { get { return 1f; } }

		bool m_GeneratorDirty = true;

		/// <summary>The layout of the current text; laid out again only after the text changed.</summary>
		public TextGenerator cachedTextGenerator
		{
			get
			{
				if (m_GeneratorDirty)
				{
					m_GeneratorDirty = false;
					m_Generator.Populate(m_Text, GetGenerationSettings(rectTransform != null ? rectTransform.rect.size : Vector2.zero));
				}
				return m_Generator;
			}
		}

		public override void SetVerticesDirty()
		{
			m_GeneratorDirty = true;
			base.SetVerticesDirty();
		}

		public virtual void CalculateLayoutInputHorizontal() { }

		public TextGenerationSettings GetGenerationSettings(Vector2 extents)
		{
			return new TextGenerationSettings
			{
				generationExtents = extents,
				fontSize = fontSize,
				color = color,
				richText = supportRichText,
				textAnchor = alignment,
				lineSpacing = lineSpacing,
				font = font,
				fontStyle = fontStyle,
				pivot = rectTransform != null ? rectTransform.pivot : new Vector2(0.5f, 0.5f),
				horizontalOverflow = horizontalOverflow,
				verticalOverflow = verticalOverflow,
				scaleFactor = 1f
			};
		}
	}

	public class Image : MaskableGraphic
	{
		public enum Type
		{
			Simple,
			Sliced,
			Tiled,
			Filled
		}

		[SerializeField] Sprite m_Sprite;
		[SerializeField] float m_FillAmount = 1f;

		public Sprite sprite { get { return m_Sprite; } set { m_Sprite = value; SetAllDirty(); } }

		public Type type { get; set; }

		public float fillAmount
		{
			get { return m_FillAmount; }
			set { m_FillAmount = Mathf.Clamp01(value); SetVerticesDirty(); }
		}
	}

	public class RawImage : MaskableGraphic
	{
		[SerializeField] Texture m_Texture;
		[SerializeField] Rect m_UVRect = new Rect(0f, 0f, 1f, 1f);

		public Texture texture { get { return m_Texture; } set { m_Texture = value; SetMaterialDirty(); } }

		public Rect uvRect { get { return m_UVRect; } set { m_UVRect = value; SetVerticesDirty(); } }
	}

	public abstract class BaseMeshEffect : UIBehaviour, IMeshModifier
	{
		Graphic m_Graphic;

		protected Graphic graphic
		{
			get
			{
				if (m_Graphic == null)
					m_Graphic = GetComponent<Graphic>();
				return m_Graphic;
			}
		}

		protected override void OnEnable()
		{
			if (graphic != null)
				graphic.SetVerticesDirty();
		}

		protected override void OnDisable()
		{
			if (graphic != null)
				graphic.SetVerticesDirty();
		}

		protected override void OnDidApplyAnimationProperties()
		{
			if (graphic != null)
				graphic.SetVerticesDirty();
		}

		public virtual void ModifyMesh(Mesh mesh)
		{
			var vh = new VertexHelper(mesh);
			ModifyMesh(vh);
			vh.FillMesh(mesh);
		}

		public abstract void ModifyMesh(VertexHelper vh);
	}

	/// <summary>Adds a shifted, coloured copy of every triangle under the original.</summary>
	public class Shadow : BaseMeshEffect
	{
		[SerializeField] Color m_EffectColor = new Color(0f, 0f, 0f, 0.5f);
		[SerializeField] Vector2 m_EffectDistance = new Vector2(1f, -1f);
		[SerializeField] bool m_UseGraphicAlpha = true;

		public Color effectColor { get { return m_EffectColor; } set { m_EffectColor = value; } }

		public Vector2 effectDistance { get { return m_EffectDistance; } set { m_EffectDistance = value; } }

		protected void ApplyShadow(List<UIVertex> verts, Color32 color, int start, int end, float x, float y)
		{
			ApplyShadowZeroAlloc(verts, color, start, end, x, y);
		}

		protected void ApplyShadowZeroAlloc(List<UIVertex> verts, Color32 color, int start, int end, float x, float y)
		{
			for (int i = start; i < end; i++)
			{
				UIVertex v = verts[i];
				verts.Add(v);
				Vector3 p = v.position;
				p.x += x;
				p.y += y;
				v.position = p;
				Color32 c = color;
				if (m_UseGraphicAlpha)
					c.a = (byte)(c.a * verts[i].color.a / 255);
				v.color = c;
				verts[i] = v;
			}
		}

		public override void ModifyMesh(VertexHelper vh)
		{
			if (!IsActive())
				return;
			var output = new List<UIVertex>();
			vh.GetUIVertexStream(output);
			ApplyShadow(output, effectColor, 0, output.Count, effectDistance.x, effectDistance.y);
			vh.Clear();
			vh.AddUIVertexTriangleStream(output);
		}
	}

	/// <summary>Vertices and triangle indices of a UI mesh being built.</summary>
	public class VertexHelper : System.IDisposable
	{
		readonly List<UIVertex> m_Verts = new List<UIVertex>();
		readonly List<int> m_Indices = new List<int>();

		public VertexHelper() { }

		public VertexHelper(Mesh m)
		{
			Vector3[] positions = m.vertices;
			Color32[] colors = m.colors32;
			Vector2[] uvs = m.uv;
			for (int i = 0; i < positions.Length; i++)
			{
				UIVertex v = UIVertex.simpleVert;
				v.position = positions[i];
				if (colors != null && i < colors.Length) v.color = colors[i];
				if (uvs != null && i < uvs.Length) v.uv0 = uvs[i];
				m_Verts.Add(v);
			}
			m_Indices.AddRange(m.triangles);
		}

		public int currentVertCount { get { return m_Verts.Count; } }

		public void Clear()
		{
			m_Verts.Clear();
			m_Indices.Clear();
		}

		public void PopulateUIVertex(ref UIVertex vertex, int i) { vertex = m_Verts[i]; }

		public void SetUIVertex(UIVertex vertex, int i) { m_Verts[i] = vertex; }

		public void AddVert(Vector3 position, Color32 color, Vector2 uv0)
		{
			UIVertex v = UIVertex.simpleVert;
			v.position = position;
			v.color = color;
			v.uv0 = uv0;
			m_Verts.Add(v);
		}

		public void AddTriangle(int idx0, int idx1, int idx2)
		{
			m_Indices.Add(idx0);
			m_Indices.Add(idx1);
			m_Indices.Add(idx2);
		}

		/// <summary>Adds vertices given as whole triangles (three per triangle).</summary>
		public void AddUIVertexTriangleStream(List<UIVertex> verts)
		{
			int start = m_Verts.Count;
			m_Verts.AddRange(verts);
			for (int i = 0; i < verts.Count; i++)
				m_Indices.Add(start + i);
		}

		/// <summary>The mesh as a triangle list (three vertices per triangle).</summary>
		public void GetUIVertexStream(List<UIVertex> stream)
		{
			stream.Clear();
			foreach (int index in m_Indices)
				stream.Add(m_Verts[index]);
		}

		/// <summary>
		/// No vertex limit is checked here; Unity's FillMesh throws once there are 65000 vertices
		/// or more.
		/// </summary>
		public void FillMesh(Mesh mesh)
		{
			var positions = new Vector3[m_Verts.Count];
			var colors = new Color32[m_Verts.Count];
			var uvs = new Vector2[m_Verts.Count];
			for (int i = 0; i < m_Verts.Count; i++)
			{
				positions[i] = m_Verts[i].position;
				colors[i] = m_Verts[i].color;
				uvs[i] = m_Verts[i].uv0;
			}
			mesh.Clear();
			mesh.vertices = positions;
			mesh.colors32 = colors;
			mesh.uv = uvs;
			mesh.triangles = m_Indices.ToArray();
		}

		public void Dispose() { }
	}
}
