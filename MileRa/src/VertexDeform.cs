/*
 * A UI mesh effect that overwrites the x and y of each generated vertex with the positions
 * supplied through SetVertices, matched by index, and sets each z to 0.
 */
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.UI;

public class VertexDeform : BaseMeshEffect
{
    private List<Vector3> vertices = new List<Vector3>();

    public void SetVertices(Vector2[] vertices)
    {
        // Each call replaces the previously supplied positions.
        this.vertices.Clear();

        foreach (Vector2 v in vertices)
        {
            this.vertices.Add(new Vector3(v.x, v.y, 0));
        } 
    }
    public override void ModifyMesh(Mesh mesh)
    {
        using (var vh = new VertexHelper(mesh))
        {
            ModifyMesh(vh);
        }
    }

    public override void ModifyMesh(VertexHelper vh)
    {
        if (!IsActive())
        {
            return;
        }

        // With too few supplied positions the mesh is left untouched rather than partly deformed.
        // Positions beyond the vertex count are ignored.
        if(vertices.Count < vh.currentVertCount)
        {
            return;
        }

        UIVertex vert = new UIVertex();
        for (int i = 0; i < vh.currentVertCount; i++)
        {
            vh.PopulateUIVertex(ref vert, i);
            vert.position = new Vector2(vertices[i].x, vertices[i].y);
            vh.SetUIVertex(vert, i);
        }
    }
}
