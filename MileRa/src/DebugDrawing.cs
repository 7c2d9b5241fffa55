/*
 * Draws lines in immediate-mode GUI by scaling and rotating one 1x1 texture through GUI.matrix and
 * tinting it with GUI.color. Overloads fill in GUI.contentColor and width 1, and the Rect ones
 * outline a rectangle, so every call ends in the Vector2 version, which has to run during OnGUI.
 */
using UnityEngine;

public class DebugDrawing
{
    public static Texture2D lineTex;

    public static void DrawLine( Rect rect )
    { DrawLine( rect, GUI.contentColor, 1.0f ); }
    public static void DrawLine( Rect rect, Color color )
    { DrawLine( rect, color, 1.0f ); }
    public static void DrawLine( Rect rect, float width )
    { DrawLine( rect, GUI.contentColor, width ); }

    /// <summary>
    /// Traces the outline clockwise from the top-left corner: top edge, right edge, bottom edge,
    /// then left edge.
    /// </summary>
    public static void DrawLine( Rect rect, Color color, float width )
    {
        Vector2 p1 = new Vector2( rect.x, rect.y );
        Vector2 p2 = new Vector2( rect.x + rect.width, rect.y );
        Vector2 p3 = new Vector2( rect.x + rect.width, rect.y + rect.height );
        Vector2 p4 = new Vector2( rect.x, rect.y + rect.height );
        DrawLine( p1, p2, color, width );
        DrawLine( p2, p3, color, width );
        DrawLine( p3, p4, color, width );
        DrawLine( p4, p1, color, width );
    }

    public static void DrawLine( Vector2 pointA, Vector2 pointB )
    { DrawLine( pointA, pointB, GUI.contentColor, 1.0f ); }
    public static void DrawLine( Vector2 pointA, Vector2 pointB, Color color )
    { DrawLine( pointA, pointB, color, 1.0f ); }
    public static void DrawLine( Vector2 pointA, Vector2 pointB, float width )
    { DrawLine( pointA, pointB, GUI.contentColor, width ); }

    public static void DrawLine( Vector2 pointA, Vector2 pointB, Color color, float width )
    {
        var matrix = GUI.matrix;

        //if the texture is null, create a new one.
        if ( !lineTex )
        {
            lineTex = new Texture2D( 1, 1 );
        }

        var savedColor = GUI.color;
        GUI.color = color;
        // Vector3.Angle is unsigned (0 to 180), so it is negated when B lies above A; with GUI y
        // growing downward, A(0,0) to B(10,10) keeps +45 and the line slopes down and to the
        // right.
        var angle = Vector3.Angle( pointB - pointA, Vector2.right );
        if (pointA.y > pointB.y)
        {
            angle = -angle;
        }

        GUIUtility.ScaleAroundPivot( new Vector2( (pointB - pointA).magnitude, width ), new Vector2( pointA.x, pointA.y + 0.5f ) );
        GUIUtility.RotateAroundPivot(angle, pointA);
        GUI.DrawTexture( new Rect( pointA.x, pointA.y, 1, 1 ), lineTex );

        // Restoring the saved matrix and color keeps this line's scale, rotation and tint from
        // leaking into later GUI calls.
        GUI.matrix = matrix;
        GUI.color = savedColor;
    }
}
