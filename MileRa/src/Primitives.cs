/*
 * Creates a GameObject named "Billboard" with a unit quad centred on the origin. The mesh is built
 * from static vertex, UV and index arrays and given a renderer with the material and sort order.
 */
using Lorsalio.Utils;
using UnityEngine;

public class Primitives
{
    /// <summary>
    /// The two triangles (2,1,0) and (3,1,2) share the 1–2 diagonal.
    /// </summary>
    static int[] QuadTriangleIndices = new []
    {
        2, 1, 0, 3, 1, 2,
    };
    
    private static Vector3[] QuadVertices = new []
    {
        new Vector3(-0.5f, -0.5f, 0),
        new Vector3( 0.5f, -0.5f, 0),
        new Vector3(-0.5f,  0.5f, 0),
        new Vector3( 0.5f,  0.5f, 0),
    };

    /// <summary>
    /// Each UV matches its vertex's corner, with the bottom-left at (0,0).
    /// </summary>
    private static Vector2[] QuadUVs = new []
    {
        new Vector2(0, 0),
        new Vector2(1, 0),
        new Vector2(0, 1),
        new Vector2(1, 1),
    };
    
    public static GameObject CreateQuad(Material material, int sortOrder = 0)
    {
        // Create the billboard object
        GameObject quadObj = new GameObject("Billboard");

        // Create the mesh
        Mesh mesh = new Mesh();
        // Specify vertices
        mesh.vertices = QuadVertices;
        // Triangles come after vertices, because Unity checks the indices against the current
        // vertex count.
        mesh.triangles = QuadTriangleIndices;
        mesh.uv = QuadUVs;
        // Normals are computed from the triangles, so this must follow them.
        mesh.RecalculateNormals();

        // Set up the mesh/renderer on the quad
        ObjectUtils.AddMeshFilterAndRenderer(quadObj, mesh, material, sortOrder);

        // Return the quad object
        return quadObj;
    }
}
