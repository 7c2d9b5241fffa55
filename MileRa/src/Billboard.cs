/*
 * Builds a flat, camera-facing quad. Create puts a new child object at the parent's origin and
 * turns it to the given world rotation. It then gives the object a fresh mesh built from the
 * shared static vertex, triangle and UV tables, and draws it with the given material and texture.
 */
using UnityEngine;

public class Billboard
{
    /// <summary>
    /// The two triangles share the edge between corners 1 and 2, so together they cover the whole
    /// square.
    /// </summary>
    private static int[] BillboardTriangleIndices = new int[]
    {
        2, 1, 0,
        3, 1, 2
    };

    /// <summary>
    /// A unit square centred on the local origin in the XY plane, so the quad is one local unit
    /// wide and high.
    /// </summary>
    private static Vector3[] BillboardVertices = new Vector3[]
    {
        new Vector3(-0.5f, -0.5f, 0),
        new Vector3(0.5f, -0.5f, 0),
        new Vector3(-0.5f, 0.5f, 0),
        new Vector3(0.5f, 0.5f, 0)
    };

    /// <summary>
    /// Each UV matches its vertex's corner, so the full texture spans the quad once without
    /// flipping.
    /// </summary>
    private static Vector2[] BillboardUVs = new Vector2[]
    {
        new Vector2(0, 0), new Vector2(1, 0),
        new Vector2(0, 1), new Vector2(1, 1)
    };

    public static GameObject Create(Transform parentTransform, Quaternion cameraOrientation, Material billboardMaterial,
        Texture billboardTexture, Sprite billboardSprite, bool alphaLayer)
    {
        var newSprite = new GameObject("Billboard");
        newSprite.transform.parent = parentTransform;
        newSprite.transform.localPosition = Vector3.zero;
        // Sets the world rotation rather than the local one, so the quad faces the camera whatever
        // the parent's rotation.
        newSprite.transform.rotation = cameraOrientation;

        var newMesh = new Mesh();
        newMesh.vertices = BillboardVertices;
        newMesh.triangles = BillboardTriangleIndices;
        newMesh.uv = BillboardUVs;
        newMesh.RecalculateNormals();

        var meshFilter = newSprite.AddComponent<MeshFilter>();
        var meshRenderer = newSprite.AddComponent<MeshRenderer>();
        meshFilter.mesh = newMesh;

        // In Unity, reading Renderer.material gives this object its own material instance, so the
        // texture set next does not change the shared material asset.
        newSprite.GetComponent<Renderer>().material = billboardMaterial;
        newSprite.GetComponent<Renderer>().material.mainTexture = billboardTexture;
        return newSprite;
    }
}
