using System.Collections.Generic;
using UnityEngine;

namespace Lorsalio.UI {
	[AddComponentMenu("Lorsalio UI/Effects/Rotate", 18)]
	public class Rotate : UnityEngine.UI.BaseMeshEffect {
		public enum Rotation {
			None,
			Quarter,
			Half,
			ThreeQuarter,

		}

		[SerializeField]
		private Rotation rotation = Rotation.None;

		int[] ninety = {1, 2, 4, 4, 0, 1};
		int[] oneEighty = {2, 4, 0, 0, 1, 2};
		int[] twoSeventy = {4, 0, 1, 1, 2, 4};

		/// <summary>
		/// The stream is read out, rearranged, then written back as a triangle stream, so its order
		/// must match the rotation tables.
		/// </summary>
		public override void ModifyMesh(UnityEngine.UI.VertexHelper vh) {
			List<UIVertex> stream = new List<UIVertex>();
			vh.GetUIVertexStream(stream);

			ModifyVertices(stream);

			vh.Clear();
			vh.AddUIVertexTriangleStream(stream);
		}

		/// <summary>
		/// Only positions move; UVs and colours stay with their vertex, so the graphic turns inside
		/// its own quad. The tables have six entries, one quad as two triangles, so each run of
		/// six vertices is rotated as its own quad.
		/// </summary>
		public void ModifyVertices(List<UIVertex> verts) {
			if(!IsActive() || verts.Count == 0)
				return;
			
			// Positions are buffered first so every lookup reads the unrotated vertex.
			Vector3[] positions = new Vector3[verts.Count];

			for(int i = 0; i < verts.Count; i++) {
				int vertToCopy = i;
				int quadStart = i - i % 6;
				if(quadStart + 6 <= verts.Count)
				switch(rotation) {
					case Rotation.Quarter: {
						vertToCopy = quadStart + ninety[i % 6];
						break;
					}
					case Rotation.Half: {
						vertToCopy = quadStart + oneEighty[i % 6];
						break;
					}
					case Rotation.ThreeQuarter: {
						vertToCopy = quadStart + twoSeventy[i % 6];
						break;
					}
				}

				positions[i] = verts[vertToCopy].position;
			}

			for(int i = 0; i < verts.Count; i++) {
				UIVertex vert = verts[i];
				vert.position = positions[i];
				verts[i] = vert;
			}
		}

		/// <summary>
		/// Animated changes to the rotation field skip the usual property setters, so the mesh is
		/// rebuilt here.
		/// </summary>
		protected override void OnDidApplyAnimationProperties() {
			if(graphic != null)
				graphic.SetVerticesDirty();
			
			base.OnDidApplyAnimationProperties();
		}
	}
}
