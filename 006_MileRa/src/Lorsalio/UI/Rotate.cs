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

			vh.AddUIVertexTriangleStream(stream);
		}

		/// <summary>
		/// Only positions move; UVs and colours stay with their vertex, so the graphic turns inside
		/// its own quad. The tables have six entries, one quad as two triangles, so a rotation
		/// other than None needs at most six vertices.
		/// </summary>
		public void ModifyVertices(List<UIVertex> verts) {
			if(!IsActive() || verts.Count == 0)
				return;
			
			// Positions are buffered first so every lookup reads the unrotated vertex.
			Vector3[] positions = new Vector3[verts.Count];

			for(int i = 0; i < verts.Count; i++) {
				int vertToCopy = i;
				switch(rotation) {
					case Rotation.Quarter: {
						vertToCopy = ninety[i];
						break;
					}
					case Rotation.Half: {
						vertToCopy = oneEighty[i];
						break;
					}
					case Rotation.ThreeQuarter: {
						vertToCopy = twoSeventy[i];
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
