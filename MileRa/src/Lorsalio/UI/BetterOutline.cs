/*
 * Draws an outline by repeating a graphic's mesh several times, each copy pushed out around an
 * ellipse set by effectDistance and tinted with effectColor, then putting the untouched mesh last
 * so it renders over the copies.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Serialization;
using UnityEngine.UI;

namespace Lorsalio.UI
{
	/// <summary>
	/// Adds an outline to a Graphic. Each vertex is visited.
	/// </summary>
	[AddComponentMenu("Lorsalio UI/Effects/Better Outline", 16)]
	public class BetterOutline : Shadow
	{
		[Tooltip("Higher values incur a performance hit, use sparingly")]
		[SerializeField]
		[FormerlySerializedAs("m_vertexMultiplier")]
		private int vertexMultiplier = 4;

		List<UIVertex>	verts = new List<UIVertex>(100);

		protected BetterOutline()
		{}

		public override void ModifyMesh(VertexHelper vh)
		{
			vh.GetUIVertexStream(verts);

			ModifyVertices(verts);

			vh.Clear();
			vh.AddUIVertexTriangleStream(verts);
		}

		public void ModifyVertices(List<UIVertex> verts)
		{
			if (!IsActive())
				return;

			int start = 0;
			int end = 0;
			float r_step = (2*Mathf.PI) / vertexMultiplier;
			// Angles are offset by half a step, so with 4 passes the copies sit at π/4, 3π/4, 5π/4
			// and 7π/4, on the diagonals rather than the axes.
			float r_base = Mathf.PI / vertexMultiplier;
			verts.Capacity = verts.Count * (vertexMultiplier + 1);
			for (int i = 0; i < vertexMultiplier; ++i) {
				float s = (i * r_step + r_base);
				float x = Mathf.Sin(s) * effectDistance.x;
				float y = Mathf.Cos(s) * effectDistance.y;
				// Each pass turns the copies appended by the previous pass into shadows and
				// appends fresh originals, so the originals finish last and draw on top.
				start = end;
				end = verts.Count;
				ApplyShadowCustom(verts, effectColor, start, end, x, y);
			}
		}

		void ApplyShadowCustom(List<UIVertex> verts, Color32 color, int start, int end, float x, float y) {
			for (int i = start; i < end; ++i) {
				UIVertex vt = verts[i];
				verts.Add(vt);

				Vector3 v = vt.position;
				v.x += x;
				v.y += y;
				vt.position = v;
				var newColor = color;
				vt.color = newColor;
				byte newAlpha = newColor.a;
				vt.color.a = (byte)((newAlpha * verts[i].color.a) / 255);
				verts[i] = vt;
			}
		}
	}
}
