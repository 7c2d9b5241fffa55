/*
 * Invisible graphic that draws no mesh yet reports every raycast as a hit, so it catches UI input.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Lorsalio.UI
{
	public class Touchable : Graphic
 	{
 	  public override bool Raycast(Vector2 sp, UnityEngine.Camera eventCamera)
 	  {
 	    return true;
 	  }
 
 	  protected override void OnPopulateMesh(VertexHelper vh)
 	  {
 	    vh.Clear();
 	  }
 	}
}
