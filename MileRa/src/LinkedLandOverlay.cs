/*
 * Builds one flat mesh of thin border strips around a square that spans -1.8 to 1.8 on x and y,
 * with one strip for each true entry of an adjacency array. CreateMesh walks the array and calls
 * AddEdgePiece for each true entry. AddEdgePiece appends four vertices, four UVs and six indices
 * into shared lists. CreateMesh then wraps the lists in a new GameObject under the parent.
 */
using Lorsalio;
using Lorsalio.Utils;
using System.Collections.Generic;
using UnityEngine;

public class LinkedLandOverlay
{
    public static GameObject CreateMesh(Transform parent, bool[] adjacent, Material mat, int sortOrder, Color tint, float thickness, float textureTiling)
    {
        // The tint is written onto the passed material object itself, so every renderer that
        // shares it takes the same color.
        mat.color = tint;

        var verts = new List<Vector3>(16);
        var uvs = new List<Vector2>(16);
        var tris = new List<int>(24);

        // Index 0 gives the top edge, 1 the right, 2 the bottom, and 3 or any higher index the
        // left. For {true, false, true, false} the mesh gets 8 vertices and 12 indices.
        for (int i = 0; i < adjacent.Length; i++)
        {
            if (adjacent[i])
            {
                AddEdgePiece(i, verts, uvs, tris, thickness, textureTiling);
            }
        }

        GameObject obj = null;

        // If no entry is true, no object is created and null is returned.
        if (verts.Count > 0)
        {
            obj = new GameObject("LinkedLandOverlay");
            Mesh m = new Mesh();
            m.SetVertices(verts);
            m.SetUVs(0, uvs);
            m.SetTriangles(tris, 0);
            ObjectUtils.AddMeshFilterAndRenderer(obj, m, mat, sortOrder);

            obj.transform.SetParent(parent, true);

            // The local pose is set after parenting, so these fixed values are relative to the
            // parent.
            obj.transform.localPosition = new Vector3(0f, 0f, -7.26f);
            obj.transform.localEulerAngles = new Vector3(59, 0, 45);

            obj.transform.localScale = Vector3.one;
        }

        return obj;
    }

    private static void AddEdgePiece(int rotation, List<Vector3> verts, List<Vector2> uvs, List<int> tris, float thickness, float textureTiling)
    {
        // This is read before appending, so the indices below point at this strip's four new
        // vertices.
        var currentVertIdx = verts.Count;

        // Each strip sits on one edge and reaches thickness inward. With thickness 0.2, the top
        // strip spans y 1.6 to 1.8.
        switch (rotation)
        {
            case 0:
                verts.AddRange(new[]
                {
                    new Vector3(-1.8f, 1.8f - thickness, 0),
                    new Vector3(-1.8f, 1.8f             , 0),
                    new Vector3( 1.8f, 1.8f - thickness, 0),
                    new Vector3( 1.8f, 1.8f             , 0),
                });
                break;
            case 1:
                verts.AddRange(new[]
                {
                    new Vector3( 1.8f - thickness, 1.8f, 0),
                    new Vector3( 1.8f            , 1.8f, 0),
                    new Vector3( 1.8f - thickness,-1.8f, 0),
                    new Vector3( 1.8f            ,-1.8f, 0),
                });
                break;
            case 2:
                verts.AddRange(new[]
                {
                    new Vector3(-1.8f, -1.8f + thickness, 0),
                    new Vector3(-1.8f,-1.8f             , 0),
                    new Vector3( 1.8f, -1.8f + thickness, 0),
                    new Vector3( 1.8f,-1.8f             , 0),
                });
                break;
            default:
                verts.AddRange(new[]
                {
                    new Vector3(-1.8f + thickness,1.8f, 0),
                    new Vector3(-1.8f            ,1.8f, 0),
                    new Vector3(-1.8f + thickness,-1.8f, 0),
                    new Vector3(-1.8f            ,-1.8f, 0),
                });
                break;
        }

        // Vertices 0 and 2 lie on the inner side (v 0) and vertices 1 and 3 on the outer edge (v
        // 1). u runs from 0 to textureTiling along the edge, so the texture repeats that many
        // times.
        uvs.AddRange(new[]
        {
            new Vector2(           0, 0),
            new Vector2(           0, 1),
            new Vector2(textureTiling, 0),
            new Vector2(textureTiling, 1),
        });

        tris.AddRange(new[]
        {
            currentVertIdx, currentVertIdx + 1, currentVertIdx + 2,
            currentVertIdx + 1, currentVertIdx + 3, currentVertIdx + 2,
        });
    }
}
