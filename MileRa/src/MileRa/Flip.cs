/*
 * Mirrors a UI graphic's mesh horizontally, vertically or both within the mesh's own bounding box.
 * ModifyMesh reads the vertex stream from the VertexHelper, ModifyVertices finds the extreme x and
 * y and reflects each position, and the stream is written back as triangles. The toggle and setter
 * methods change a flag and mark the graphic's vertices dirty so the mesh rebuilds.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace MileRa
{
	[AddComponentMenu("Lorsalio UI/Effects/Flip", 19)]
	public class Flip : BaseMeshEffect
	{
		[SerializeField] 
		private bool flipHorizontal;

		[SerializeField] 
		private bool flipVertical;
		
		public Flip()
		{
		}
		
		protected override void OnEnable()
		{
			base.OnEnable();
		}
		
		protected override void OnDisable()
		{
			base.OnDisable();
		}
 
		public override void ModifyMesh(VertexHelper vh)
		{
			var vertices = new List<UIVertex>();
			
			vh.GetUIVertexStream(vertices);
 
			ModifyVertices(vertices);
 
			vh.Clear();
			vh.AddUIVertexTriangleStream(vertices);
		}
 
		public void ModifyVertices(List<UIVertex> verts)
		{
			if (verts.Count == 0 || (!flipHorizontal && !flipVertical))
			{
				return;
			}
			
			// Start at the extremes so the first vertex replaces all four bounds.
			float x1 = float.MinValue;
			float x2 = float.MaxValue;
			float y1 = float.MinValue;
			float y2 = float.MaxValue;
			
			UIVertex vertex;
 
			foreach (var t in verts)
			{
				vertex = t;
				// x1 and y1 end as the largest coordinates, and x2 and y2 as the smallest.
				x1 = Mathf.Max(x1, vertex.position.x);
				x2 = Mathf.Min(x2, vertex.position.x);
				y1 = Mathf.Max(y1, vertex.position.y);
				y2 = Mathf.Min(y2, vertex.position.y);
			}
			
			// Mirrors about the mesh's own centre. With x from 10 to 50, dx = 60 and x = 10
			// becomes 50.
			var dx = x1 + x2;
			var dy = y1 + y2;
 
			for (var i = 0; i < verts.Count; i++)
			{
				var t = verts[i];
				if (flipHorizontal)
				{
					// Only the position moves; each vertex keeps its UV, so the texture appears
					// mirrored.
					t.position.x = dx - t.position.x;
				}
					
				if (flipVertical)
				{
					t.position.y = dy - t.position.y;
				}
					
				// UIVertex is a struct, so the changed copy has to be stored back into the list.
				verts[i] = t;
			}
		}
 
		/// <summary>
		/// Animated flip fields need the mesh rebuilt before they show.
		/// </summary>
		protected override void OnDidApplyAnimationProperties()
		{
			if (graphic != null)
			{
				graphic.SetVerticesDirty();
			}
			
			base.OnDidApplyAnimationProperties();
		}
 
		public void FlipHorizontal()
		{
			// Toggling twice restores the mesh, because mirroring about the same centre undoes
			// itself.
			flipHorizontal = !flipHorizontal;
			if (graphic != null) graphic.SetVerticesDirty();
		}
 
		public void FlipVertical()
		{
			flipVertical =	!flipVertical;
			if (graphic != null) graphic.SetVerticesDirty();
		}

		public void SetVerticalFlip(bool on)
		{
			flipVertical = on;
			if (graphic != null) graphic.SetVerticesDirty();
		}

		public void SetHorizontalFlip(bool on)
		{
			flipHorizontal = on;
			if (graphic != null) graphic.SetVerticesDirty();
		}
	}
}
