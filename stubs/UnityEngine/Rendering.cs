// Stand-in for the Unity engine: rendering types. Data holders that draw nothing: they keep the
// values the code sets so it can read them back (colours, sprites, meshes, sorting, camera maths).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum FilterMode { Point, Bilinear, Trilinear }

	public enum TextureFormat
	{
		Alpha8 = 1, ARGB4444 = 2, RGB24 = 3, RGBA32 = 4, ARGB32 = 5, RGB565 = 7, DXT1 = 10, DXT5 = 12,
		PVRTC_RGB2 = 30, PVRTC_RGBA2 = 31, PVRTC_RGB4 = 32, PVRTC_RGBA4 = 33, ETC_RGB4 = 34,
		ATC_RGB4 = 35, ATC_RGBA8 = 36, ETC2_RGB = 45, ETC2_RGBA1 = 46, ETC2_RGBA8 = 47,
		ASTC_RGB_4x4 = 48, ASTC_RGBA_4x4 = 54, ASTC_RGBA_8x8 = 57
	}

	public class Texture : Object
	{
		public virtual int width { get; set; }
		public virtual int height { get; set; }
		public FilterMode filterMode { get; set; } = FilterMode.Bilinear;
	}

	public class Texture2D : Texture
	{
		Color[] m_Pixels;

		public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, false) { }

		/// <summary>
		/// The mipmap argument is ignored and no mip chain is kept, unlike Unity, which builds one
		/// when mipmap is true.
		/// </summary>
		public Texture2D(int width, int height, TextureFormat format, bool mipmap)
		{
			this.width = width;
			this.height = height;
			this.format = format;
			m_Pixels = new Color[width * height];
		}

		public TextureFormat format { get; private set; }

		public void SetPixel(int x, int y, Color color)
		{
			if (x >= 0 && y >= 0 && x < width && y < height)
				m_Pixels[y * width + x] = color;
		}

		/// <summary>
		/// Empty in this stub; in Unity, Apply uploads the pixels set since the last call to the
		/// GPU.
		/// </summary>
		public void Apply() { }
	}

	public sealed class Sprite : Object
	{
	}

	public sealed class Shader : Object
	{
		public static int globalMaximumLOD { get; set; } = int.MaxValue;
	}

	public class Material : Object
	{
		readonly Dictionary<string, Color> m_Colors = new Dictionary<string, Color>();
		readonly Dictionary<string, float> m_Floats = new Dictionary<string, float>();
		readonly Dictionary<string, Texture> m_Textures = new Dictionary<string, Texture>();
		readonly Dictionary<string, Vector2> m_TextureScales = new Dictionary<string, Vector2>();

		public Material(Shader shader) { this.shader = shader; }

		public Material(Material source)
		{
			shader = source.shader;
			foreach (KeyValuePair<string, Color> p in source.m_Colors) m_Colors[p.Key] = p.Value;
			foreach (KeyValuePair<string, float> p in source.m_Floats) m_Floats[p.Key] = p.Value;
			foreach (KeyValuePair<string, Texture> p in source.m_Textures) m_Textures[p.Key] = p.Value;
			foreach (KeyValuePair<string, Vector2> p in source.m_TextureScales) m_TextureScales[p.Key] = p.Value;
		}

		public Shader shader { get; set; }

		public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }

		public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }

		public Vector2 mainTextureScale { get { return GetTextureScale("_MainTex"); } set { SetTextureScale("_MainTex", value); } }

		public void SetColor(string name, Color value) { m_Colors[name] = value; }

		public Color GetColor(string name)
		{
			Color c;
			return m_Colors.TryGetValue(name, out c) ? c : Color.white;
		}

		public void SetTexture(string name, Texture value) { m_Textures[name] = value; }

		public Texture GetTexture(string name)
		{
			Texture t;
			return m_Textures.TryGetValue(name, out t) ? t : null;
		}

		public void SetTextureScale(string name, Vector2 value) { m_TextureScales[name] = value; }

		public Vector2 GetTextureScale(string name)
		{
			Vector2 v;
			return m_TextureScales.TryGetValue(name, out v) ? v : Vector2.one;
		}
	}

	public sealed class Mesh : Object
	{
		Vector3[] m_Vertices = new Vector3[0];
		int[] m_Triangles = new int[0];
		Vector2[] m_UV = new Vector2[0];
		Color[] m_Colors = new Color[0];
		Vector3[] m_Normals = new Vector3[0];

		public Vector3[] vertices { get { return (Vector3[])m_Vertices.Clone(); } set { m_Vertices = (Vector3[])(value ?? new Vector3[0]).Clone(); } }
		public int[] triangles { get { return (int[])m_Triangles.Clone(); } set { m_Triangles = (int[])(value ?? new int[0]).Clone(); } }
		public Vector2[] uv { get { return (Vector2[])m_UV.Clone(); } set { m_UV = (Vector2[])(value ?? new Vector2[0]).Clone(); } }
		public Color[] colors { get { return (Color[])m_Colors.Clone(); } set { m_Colors = (Color[])(value ?? new Color[0]).Clone(); } }

		public Color32[] colors32
		{
			get { return Array.ConvertAll(m_Colors, c => (Color32)c); }
			set { m_Colors = Array.ConvertAll(value ?? new Color32[0], c => (Color)c); }
		}

		public Bounds bounds
		{
			get
			{
				if (m_Vertices.Length == 0)
					return new Bounds(Vector3.zero, Vector3.zero);
				var b = new Bounds(m_Vertices[0], Vector3.zero);
				foreach (Vector3 v in m_Vertices)
					b.Encapsulate(v);
				return b;
			}
		}

		public void Clear()
		{
			m_Vertices = new Vector3[0];
			m_Triangles = new int[0];
			m_UV = new Vector2[0];
			m_Colors = new Color[0];
			m_Normals = new Vector3[0];
		}

		public void SetVertices(List<Vector3> inVertices) { m_Vertices = inVertices.ToArray(); }

		public void SetUVs(int channel, List<Vector2> uvs)
		{
			// Only channel 0 is stored here, so a call for any other channel is dropped; Unity
			// keeps UVs for channels 0 to 7.
			if (channel == 0)
				m_UV = uvs.ToArray();
		}

		public void SetColors(List<Color> inColors) { m_Colors = inColors.ToArray(); }

		/// <summary>
		/// Both overloads ignore the submesh argument and replace the single triangle list, unlike
		/// Unity, where each submesh keeps its own list.
		/// </summary>
		public void SetTriangles(int[] triangles, int submesh) { m_Triangles = (int[])triangles.Clone(); }

		public void SetTriangles(List<int> triangles, int submesh) { m_Triangles = triangles.ToArray(); }

		/// <summary>Face normals averaged per vertex.</summary>
		public void RecalculateNormals()
		{
			var normals = new Vector3[m_Vertices.Length];
			for (int i = 0; i + 2 < m_Triangles.Length; i += 3)
			{
				int a = m_Triangles[i], b = m_Triangles[i + 1], c = m_Triangles[i + 2];
				Vector3 n = Vector3.Cross(m_Vertices[b] - m_Vertices[a], m_Vertices[c] - m_Vertices[a]);
				normals[a] += n;
				normals[b] += n;
				normals[c] += n;
			}
			for (int i = 0; i < normals.Length; i++)
				normals[i] = normals[i].normalized;
			// The normals are stored but no normals property reads them back, unlike Unity's
			// Mesh.normals.
			m_Normals = normals;
		}
	}

	public class Renderer : Component
	{
		Material m_Material;
		bool m_Enabled = true;

		public bool enabled { get { return m_Enabled; } set { m_Enabled = value; } }

		/// <summary>Reading material gives the renderer its own copy, as in Unity.</summary>
		public Material material
		{
			get
			{
				if (m_Material != null && !m_OwnMaterial)
				{
					m_Material = new Material(m_Material);
					m_OwnMaterial = true;
				}
				return m_Material;
			}
			set { m_Material = value; m_OwnMaterial = true; }
		}

		bool m_OwnMaterial;

		public Material sharedMaterial { get { return m_Material; } set { m_Material = value; m_OwnMaterial = false; } }

		public int sortingOrder { get; set; }

		public int sortingLayerID { get; set; }

		public string sortingLayerName { get; set; } = "Default";

		/// <summary>World bounds of the mesh this renderer shows (from a MeshFilter), else a point at the transform.</summary>
		public virtual Bounds bounds
		{
			get
			{
				MeshFilter filter = GetComponent<MeshFilter>();
				Vector3 position = transform.position;
				if (filter == null || filter.sharedMesh == null)
					return new Bounds(position, Vector3.zero);
				Bounds local = filter.sharedMesh.bounds;
				// Only the scale is applied to the size and rotation is ignored, whereas Unity's
				// Renderer.bounds is the world-axis box that encloses the rotated mesh.
				Vector3 size = Vector3.Scale(local.size, transform.lossyScale);
				return new Bounds(transform.TransformPoint(local.center), new Vector3(Mathf.Abs(size.x), Mathf.Abs(size.y), Mathf.Abs(size.z)));
			}
		}
	}

	public class MeshRenderer : Renderer { }

	public class SkinnedMeshRenderer : Renderer
	{
	}

	public sealed class SpriteRenderer : Renderer
	{
		public Sprite sprite { get; set; }
		public Color color { get; set; } = Color.white;
		public bool flipX { get; set; }
		public bool flipY { get; set; }
	}

	public sealed class MeshFilter : Component
	{
		Mesh m_Mesh;

		/// <summary>Reading mesh gives the filter its own mesh (made when there is none).</summary>
		public Mesh mesh
		{
			get
			{
				if (m_Mesh == null)
					m_Mesh = new Mesh();
				return m_Mesh;
			}
			set { m_Mesh = value; }
		}

		public Mesh sharedMesh { get { return m_Mesh; } set { m_Mesh = value; } }
	}

	public sealed class Light : Behaviour
	{
	}

	public sealed class LightProbes : Object { }

	public sealed class FlareLayer : Behaviour { }

	/// <summary>A camera's projection maths (orthographic or perspective) over Screen's size; no rendering.</summary>
	public sealed class Camera : Behaviour
	{
		static readonly List<Camera> s_Cameras = new List<Camera>();

		public bool orthographic { get; set; }
		public float orthographicSize { get; set; } = 5f;
		public float fieldOfView { get; set; } = 60f;
		public float nearClipPlane { get; set; } = 0.3f;

		public float aspect
		{
			get { return m_Aspect > 0f ? m_Aspect : (Screen.height > 0 ? (float)Screen.width / Screen.height : 1f); }
			set { m_Aspect = value; }
		}

		float m_Aspect;

		/// <summary>
		/// Always the full screen size in this stub; Unity's pixelWidth and pixelHeight follow the
		/// camera's viewport rect and target texture.
		/// </summary>
		public int pixelWidth { get { return Screen.width; } }

		public int pixelHeight { get { return Screen.height; } }

		void OnEnable() { s_Cameras.Add(this); }

		void OnDisable() { s_Cameras.Remove(this); }

		Matrix4x4 ViewToWorld { get { return Matrix4x4.TRS(transform.position, transform.rotation, Vector3.one); } }

		/// <summary>Viewport (0..1, 0..1, depth) to world.</summary>
		public Vector3 ViewportToWorldPoint(Vector3 position)
		{
			float halfHeight, halfWidth;
			float distance = position.z;
			if (orthographic)
			{
				halfHeight = orthographicSize;
			}
			else
			{
				halfHeight = Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad) * distance;
			}
			halfWidth = halfHeight * aspect;
			var local = new Vector3((position.x * 2f - 1f) * halfWidth, (position.y * 2f - 1f) * halfHeight, distance);
			return ViewToWorld.MultiplyPoint3x4(local);
		}

		public Vector3 WorldToViewportPoint(Vector3 position)
		{
			Vector3 local = ViewToWorld.inverse.MultiplyPoint3x4(position);
			float halfHeight = orthographic ? orthographicSize : Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad) * local.z;
			float halfWidth = halfHeight * aspect;
			if (halfHeight == 0f || halfWidth == 0f)
				return new Vector3(0.5f, 0.5f, local.z);
			return new Vector3(local.x / halfWidth * 0.5f + 0.5f, local.y / halfHeight * 0.5f + 0.5f, local.z);
		}

		public Vector3 ScreenToViewportPoint(Vector3 position) { return new Vector3(position.x / Mathf.Max(1, pixelWidth), position.y / Mathf.Max(1, pixelHeight), position.z); }

		public Vector3 ViewportToScreenPoint(Vector3 position) { return new Vector3(position.x * pixelWidth, position.y * pixelHeight, position.z); }

		public Vector3 ScreenToWorldPoint(Vector3 position) { return ViewportToWorldPoint(ScreenToViewportPoint(position)); }

		public Vector3 WorldToScreenPoint(Vector3 position) { return ViewportToScreenPoint(WorldToViewportPoint(position)); }

		public Ray ViewportPointToRay(Vector3 position)
		{
			Vector3 near = ViewportToWorldPoint(new Vector3(position.x, position.y, nearClipPlane));
			Vector3 far = ViewportToWorldPoint(new Vector3(position.x, position.y, nearClipPlane + 1f));
			return new Ray(near, far - near);
		}

		public Ray ScreenPointToRay(Vector3 position) { return ViewportPointToRay(ScreenToViewportPoint(position)); }
	}

	[RequireComponent(typeof(RectTransform))]
	public sealed class Canvas : Behaviour
	{
		public Camera worldCamera { get; set; }
		public int sortingOrder { get; set; }
		public bool overrideSorting { get; set; }
		public bool pixelPerfect { get; set; }
		public bool isRootCanvas { get { return transform.parent == null || transform.parent.GetComponentInParent<Canvas>() == null; } }

		/// <summary>Runs a layout pass over every canvas (what Unity does before drawing).</summary>
		public static void ForceUpdateCanvases()
		{
			foreach (Canvas canvas in Object.FindObjectsOfType<Canvas>())
			{
				if (canvas.isRootCanvas && canvas.transform is RectTransform)
					UI.LayoutRebuilder.ForceRebuildLayoutImmediate((RectTransform)canvas.transform);
			}
		}
	}

	public sealed class CanvasGroup : Behaviour
	{
		public float alpha { get; set; } = 1f;
		public bool interactable { get; set; } = true;
		public bool ignoreParentGroups { get; set; }
	}

	public sealed class CanvasRenderer : Component
	{
	}

	public static class RectTransformUtility
	{
		static Vector2 ToScreen(Camera cam, Vector3 world)
		{
			return cam != null ? (Vector2)cam.WorldToScreenPoint(world) : new Vector2(world.x, world.y);
		}

		public static Vector2 WorldToScreenPoint(Camera cam, Vector3 worldPoint) { return ToScreen(cam, worldPoint); }

		public static bool ScreenPointToWorldPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector3 worldPoint)
		{
			if (cam == null)
			{
				worldPoint = new Vector3(screenPoint.x, screenPoint.y, rect.position.z);
				return true;
			}
			Ray ray = cam.ScreenPointToRay(screenPoint);
			Vector3 normal = rect.rotation * Vector3.back;
			float denominator = Vector3.Dot(ray.direction, normal);
			if (Mathf.Abs(denominator) < 1e-6f)
			{
				worldPoint = Vector3.zero;
				return false;
			}
			float distance = Vector3.Dot(rect.position - ray.origin, normal) / denominator;
			worldPoint = ray.GetPoint(distance);
			return true;
		}

		public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
		{
			Vector3 world;
			if (ScreenPointToWorldPointInRectangle(rect, screenPoint, cam, out world))
			{
				localPoint = rect.InverseTransformPoint(world);
				return true;
			}
			localPoint = Vector2.zero;
			return false;
		}

		public static bool RectangleContainsScreenPoint(RectTransform rect, Vector2 screenPoint, Camera cam)
		{
			Vector2 local;
			return ScreenPointToLocalPointInRectangle(rect, screenPoint, cam, out local) && rect.rect.Contains(local);
		}
	}

	public enum ScreenOrientation
	{
		Unknown = 0,
		Portrait = 1,
		PortraitUpsideDown = 2,
		LandscapeLeft = 3,
		LandscapeRight = 4,
		AutoRotation = 5,
		Landscape = 3
	}

	/// <summary>The screen; its size is settable by the host (default 1280x720).</summary>
	public static class Screen
	{
		public static int width { get; set; } = 1280;
		public static int height { get; set; } = 720;
		public static float dpi { get; set; } = 96f;
		public static ScreenOrientation orientation { get; set; } = ScreenOrientation.LandscapeLeft;
		public static bool autorotateToPortrait { get; set; }
		public static bool autorotateToPortraitUpsideDown { get; set; }
		public static bool autorotateToLandscapeLeft { get; set; } = true;
		public static bool autorotateToLandscapeRight { get; set; } = true;
	}

	public static class QualitySettings
	{
		static readonly string[] s_Names = { "Mobile Low", "Mobile Medium", "Mobile High" };
		static int s_Level = 2;

		public static string[] names { get { return (string[])s_Names.Clone(); } }

		public static void SetQualityLevel(int index) { SetQualityLevel(index, true); }

		/// <summary>
		/// Only the index is stored and applyExpensiveChanges is ignored; Unity also applies that
		/// level's quality settings.
		/// </summary>
		public static void SetQualityLevel(int index, bool applyExpensiveChanges)
		{
			if (index >= 0 && index < s_Names.Length)
				s_Level = index;
		}
	}

	/// <summary>The machine the stand-in runs on (a desktop with no GPU features).</summary>
	public static class SystemInfo
	{
		public static string deviceModel { get { return Environment.MachineName; } }
		/// <summary>
		/// Built from the machine and user names in this stub; Unity derives this identifier from
		/// the device's hardware.
		/// </summary>
		public static string deviceUniqueIdentifier { get { return Environment.MachineName + "-" + Environment.UserName; } }
		public static int processorCount { get { return Environment.ProcessorCount; } }
		public static int systemMemorySize { get { return (int)(GC.GetGCMemoryInfo().TotalAvailableMemoryBytes / (1024 * 1024)); } }
		/// <summary>
		/// These three are fixed values for a machine with no graphics device, unlike Unity, which
		/// reports the real GPU and gyroscope.
		/// </summary>
		public static string graphicsDeviceVersion { get { return "None"; } }
		public static int graphicsShaderLevel { get { return 0; } }
		public static bool supportsGyroscope { get { return false; } }

		public static bool SupportsTextureFormat(TextureFormat format)
		{
			// Only these three formats report true here; Unity answers for each format by what the
			// device's GPU supports.
			return format == TextureFormat.RGBA32 || format == TextureFormat.ARGB32 || format == TextureFormat.RGB24;
		}
	}
}
