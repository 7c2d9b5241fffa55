/*
 * Draws a flat strip mesh from a start grid cell to a destination grid cell. Init puts the object
 * at the start cell and uses the distance between the two cells' world positions as the strip
 * length. It builds the strip along local +Z, then turns the object about Y toward the
 * destination. Alliance ark lines get a mesh whose ends fade out. Every other line gets a solid
 * quad.
 */
using Grid = Lorsalio.Grid;
using System.Collections.Generic;
using UnityEngine;

namespace MileRa
{
	/// <summary>
	/// Draws deployment lines for squads sent from fleets to positions on the map
	/// </summary>
	public class DeploymentLine : MonoBehaviour
	{
		[SerializeField] MeshFilter meshFilter = default;
		[SerializeField] MeshRenderer meshRenderer = default;
		[SerializeField] Material squadMaterial = default;
		[SerializeField] Material arkMaterial = default;

		/// <summary>
		/// Two triangles, 0-1-2 and 0-2-3, cover a quad whose corners run left-near, left-far,
		/// right-far, right-near.
		/// </summary>
		static int[] QuadTriangleIndices = { 0, 1, 2, 0, 2, 3 };

		public void Init(Vector2 startPos, Vector2 destination, Color colour, bool isArk = false, bool isAlliance = false)
		{
			transform.localPosition = Grid.GridReferenceToPosition(startPos.x, startPos.y, Grid.TileShape.Square);

			Vector3 displacement = Grid.GridReferenceToPosition(destination.x, destination.y, Grid.TileShape.Square) - Grid.GridReferenceToPosition(startPos.x, startPos.y, Grid.TileShape.Square);
			// Atan2(dx, dy) measures the heading from +Z to match the mesh; a destination one step
			// along +x gives π/2, so the 90° turn below points +Z at +X.
			float angle = Mathf.Atan2(destination.x - startPos.x, destination.y - startPos.y);

			// Half-width: the vertices sit at ±width, so the strip is 2 units wide.
			float width = 1f;
			float length = displacement.magnitude;

			if (isArk && isAlliance)
			{
				SetPartiallyDisplayedMesh(width, length, colour, isArk);
			}
			else
			{
				SetMeshProperties(width, length, colour, isArk);
			}
			// Rotate is relative, so this turn is added to whatever rotation the transform already
			// has.
			transform.Rotate(Vector3.up, Mathf.Rad2Deg * angle, Space.Self);
		}

		void SetMeshProperties(float width, float length, Color colour, bool isArk = false)
		{
			List<Color> newColours = new List<Color>(4);
			List<Vector3> newVertices = new List<Vector3>(4);
			List<Vector2> newUVs = new List<Vector2>(4);

			newVertices.Add(new Vector3(-width, 0, 0));
			newUVs.Add(new Vector2(0, 0));
			newColours.Add(colour);

			newVertices.Add(new Vector3(-width, 0, length));
			newUVs.Add(new Vector2(0, 1));
			newColours.Add(colour);

			newVertices.Add(new Vector3(width, 0, length));
			newUVs.Add(new Vector2(1, 1));
			newColours.Add(colour);

			newVertices.Add(new Vector3(width, 0, 0));
			newUVs.Add(new Vector2(1, 0));
			newColours.Add(colour);

			Mesh newMesh = new Mesh();
			newMesh.SetVertices(newVertices);
			newMesh.SetTriangles(QuadTriangleIndices, 0);
			newMesh.SetColors(newColours);
			newMesh.SetUVs(0, newUVs);
			meshFilter.mesh = newMesh;

			meshRenderer.material = isArk ? arkMaterial : squadMaterial;
			// The texture repeats once every two units of length; a length of 6 gives a V scale of
			// 3.
			meshRenderer.material.mainTextureScale = new Vector2(1, length * 0.5f);
		}

		void SetPartiallyDisplayedMesh(float width, float length, Color colour, bool isArk = false)
		{
			List<Color> newColours = new List<Color>(8);
			List<Vector3> newVertices = new List<Vector3>(8);
			List<Vector2> newUVs = new List<Vector2>(8);

			// The solid ends are half transparent.
			colour = new Color(colour.r, colour.g, colour.b, 0.5f);

			Color clearColour = new Color(colour.r, colour.g, colour.b, 0);

			// Each visible end spans one fifth of the length. With a length of 10, the strip fades
			// from solid to clear over 0–2 and from clear to solid over 8–10. The middle quad lies
			// between clear vertices.
			float outsideDistance = 5;

			newVertices.Add(new Vector3(-width, 0, 0));
			newUVs.Add(new Vector2(0, 0));
			newColours.Add(colour);

			newVertices.Add(new Vector3(-width, 0, length / outsideDistance));
			newUVs.Add(new Vector2(0, 1f / outsideDistance));
			newColours.Add(clearColour);

			newVertices.Add(new Vector3(width, 0, length / outsideDistance));
			newUVs.Add(new Vector2(1, 1f / outsideDistance));
			newColours.Add(clearColour);

			newVertices.Add(new Vector3(width, 0, 0));
			newUVs.Add(new Vector2(1, 0));
			newColours.Add(colour);


			// These clear vertices start the far fade, one fifth short of the end.
			newVertices.Add(new Vector3(-width, 0, length - (length / outsideDistance)));
			newUVs.Add(new Vector2(0, 1 - (1f / outsideDistance)));
			newColours.Add(clearColour);

			newVertices.Add(new Vector3(width, 0, length - (length / outsideDistance)));
			newUVs.Add(new Vector2(1, 1 - (1f / outsideDistance)));
			newColours.Add(clearColour);


			newVertices.Add(new Vector3(-width, 0, length));
			newUVs.Add(new Vector2(0, 1));
			newColours.Add(colour);

			newVertices.Add(new Vector3(width, 0, length));
			newUVs.Add(new Vector2(1, 1));
			newColours.Add(colour);

			// Three quads: near end (0,1,2,3), clear middle (1,4,5,2) and far end (4,6,7,5).
			int[] twoFlatSidesTriangleIndices = { 0, 1, 2, 0, 2, 3, 1, 4, 5, 1, 5, 2, 4, 6, 7, 4, 7, 5 };

			Mesh newMesh = new Mesh();
			newMesh.SetVertices(newVertices);
			newMesh.SetTriangles(twoFlatSidesTriangleIndices, 0);
			newMesh.SetColors(newColours);
			newMesh.SetUVs(0, newUVs);

			meshFilter.mesh = newMesh;
			meshRenderer.material = isArk ? arkMaterial : squadMaterial;
			meshRenderer.material.mainTextureScale = new Vector2(1, length * 0.5f);
		}

		public void SetFaded(bool faded)
		{
			// Sets the material's "_TintColor" property to a darker grey when faded.
			meshRenderer.material.SetColor("_TintColor", faded ? new Color(0.2f, 0.2f, 0.2f) : new Color(0.5f, 0.5f, 0.5f));
		}
	}
}
