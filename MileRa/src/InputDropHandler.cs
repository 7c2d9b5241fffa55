using System;
using UnityEngine;

/// <summary>
/// Drop target for dragged items. The drag in progress reports itself here: DragCovered while the
/// dragged object hovers over this target (with the drag's movement this frame), DragExit when it
/// leaves, and Drop when it is released here. Each raises the matching event for the components
/// that react to drops on this object.
/// </summary>
public class InputDropHandler : MonoBehaviour
{
	public event Action<GameObject, Vector2> OnDrop = delegate { };
	public event Action<GameObject, Vector2> OnDragCovered = delegate { };
	public event Action<GameObject> OnDragExit = delegate { };

	public void Drop(GameObject dropped, Vector2 position)
	{
		OnDrop(dropped, position);
	}

	public void DragCovered(GameObject dragged, Vector2 delta)
	{
		OnDragCovered(dragged, delta);
	}

	public void DragExit(GameObject dragged)
	{
		OnDragExit(dragged);
	}
}
