/*
 * Recolours a UI graphic's vertices with a linear gradient from a start colour to an end colour
 * along a direction. ModifyMesh pulls the triangle stream, ApplyGradient projects each vertex onto
 * the direction and maps that distance to a colour, and the stream is written back. Each property
 * setter marks the vertices dirty so the mesh is rebuilt with the new value.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Lorsalio.UI
{
	[AddComponentMenu("Lorsalio UI/Effects/Gradient", 17)]
	public class Gradient : BaseMeshEffect
	{
		[SerializeField]
		private Color m_start = Color.white;

		[SerializeField]
		private Color m_end = Color.white;

		[SerializeField]
		private Vector2 m_direction = Vector2.up;

		[SerializeField]
		private float m_scale = 1f;

		[SerializeField]
		private float m_offset;

		private List<float> _vertexDistances;

	  	public override void ModifyMesh(VertexHelper vh)
		{
			List<UIVertex> verts = new List<UIVertex>();
			vh.GetUIVertexStream(verts);
			ModifyVertices(verts);
			vh.Clear();
			vh.AddUIVertexTriangleStream(verts);
		}

		public void ModifyVertices(List<UIVertex> verts)
		{
			if (!IsActive())
			{
				return;
			}
			ApplyGradient(verts);
		}

		public Color StartColour
		{
			get { return m_start; }
			set
			{
				m_start = value;
				if (graphic != null)
				{
					graphic.SetVerticesDirty();
				}
			}
		}

		public Color EndColour
		{
			get { return m_end; }
			set
			{
				m_end = value;
				if (graphic != null)
				{
					graphic.SetVerticesDirty();
				}
			}
		}

		public float Offset
		{
			get { return m_offset; }
			set
			{
				m_offset = value;
				if (graphic != null)
				{
					graphic.SetVerticesDirty();
				}
			}
		}

		public float Scale
		{
			get { return m_scale; }
			set
			{
				m_scale = value;
				if (graphic != null)
				{
					graphic.SetVerticesDirty();
				}
			}
		}

		public Vector2 Direction
		{
			get { return m_direction; }
			set
			{
				m_direction = value;
				if (graphic != null)
				{
					graphic.SetVerticesDirty();
				}
			}
		}

		protected void Awake()
		{
			// Direction is normalised and scale clamped only here, while setters store values as
			// given. Because t is rescaled by the min and max distances, any positive direction
			// length gives the same colours.
			base.Awake();
			if (m_direction == Vector2.zero)
			{
				m_direction = Vector2.up;
			}
			else
			{
				m_direction.Normalize();
			}
			m_scale = Mathf.Max(m_scale, 0f);
		}

		protected override void OnDidApplyAnimationProperties()
		{
			if (graphic != null)
			{
				graphic.SetVerticesDirty();
			}
			base.OnDidApplyAnimationProperties();
		}

		private void ApplyGradient(List<UIVertex> verts)
		{
			if (verts.Count == 0)
			{
				return;
			}
			var minDist = float.MaxValue;
			var maxDist = float.MinValue;
			
			// The distance list is kept between rebuilds and cleared rather than reallocated.
			if (_vertexDistances == null)
			{
				_vertexDistances = new List<float>(verts.Count);
			}
			else
			{
				_vertexDistances.Clear();
			}
			
			for (var i = 0; i < verts.Count; i++)
			{
				var v = verts[i];
				var p = new Vector2(v.position.x, v.position.y);
				var d = Vector2.Dot(p, m_direction);
				minDist = (d < minDist) ? d : minDist;
				maxDist = (d > maxDist) ? d : maxDist;
				_vertexDistances.Add(d);
			}
			
			for (var i = 0; i < verts.Count; i++)
			{
				// Maps the projection to 0..1, then scales it about 0.5 after the offset: range
				// 0..100, a vertex at 25, offset 0 and scale 0.5 give 0.25, then -0.5, then 0.
				// Color32.Lerp clamps t.
				var t = (_vertexDistances[i] - minDist)/(maxDist - minDist);
				t += m_offset;
				t -= 0.5f;
				t /= m_scale;
				t += 0.5f;
				var v2 = verts[i];
				
				v2.color = Color32.Lerp(m_start, m_end, t);
				verts[i] = v2;
			}
		}
	}
}
