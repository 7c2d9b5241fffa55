/*
 * Lets a card be dragged out of a scrolling list. OnDrag decides on each call whether the card or
 * the ScrollGrid owns the gesture, and locks list scrolling once the card drag is under way.
 * OnEndDrag releases that lock. The copy that follows the pointer takes over the source card's
 * squad look and shows its shadow.
 */
using Lorsalio.UI;
using Lorsalio.Utils;
using MileRa;
using UnityEngine;
using UnityEngine.UI;

public class CardDragHandler : InputDragHandler
{
	[SerializeField] private Image ShadowImage;
	[SerializeField] private bool ignoreUIElements = true;

	public ScrollRectVerticalSnap ScrollGrid { get; set; }

	/// <summary>
	/// Cleared to keep this card from being dragged while it stays enabled.
	/// </summary>
	public bool CanDrag = true;

	/// <summary>
	/// Switches every drag handler on this card and its children on or off.
	/// </summary>
	public void EnableDragHandlers()
	{
		foreach (InputDragHandler handler in GetComponentsInChildren<InputDragHandler>(true))
			handler.enabled = true;
	}

	public void DisableDragHandlers()
	{
		foreach (InputDragHandler handler in GetComponentsInChildren<InputDragHandler>(true))
			handler.enabled = false;
	}

	/// <summary>
	/// The dragged copy comes from the base class and may be null, in which case it is returned
	/// untouched. The copy takes this card's IsInSquad look, and every card view and skill icon
	/// view is flushed afterwards.
	/// </summary>
	protected override GameObject InstantiateDraggingObject(Vector2 position)
	{
		GameObject item = base.InstantiateDraggingObject( position );
		if (item != null)
		{
			CardView oldCardView = GetComponent<CardView>();
			CardView cardView = item.GetComponent<CardView>();
			if (oldCardView != null && cardView != null)
				cardView.SetInSquadView(oldCardView.IsInSquad);

			CardDragHandler cardDrag = item.GetComponent<CardDragHandler>();
			if (cardDrag != null && cardDrag.ShadowImage != null)
				cardDrag.ShadowImage.gameObject.SetActive(true);

			// Update Visuals:
			if(MonoSingleton<CardViewManager>.Instance != null)
			{
				MonoSingleton<CardViewManager>.Instance.FlushAll();
			}

			// Reset skill icons as well
			if(MonoSingleton<SkillIconViewManager>.Instance != null)
			{
				MonoSingleton<SkillIconViewManager>.Instance.FlushAll();
			}
		}
		return item;
	}
		
	public override void OnDrag(Vector2 displacement, Vector2 position, Collider2D collider, bool isOverUIElement, bool isFirstTouch)
	{
		if (enabled == false || CanDrag == false)
			return;

		// This is only true before this drag has started, when the touch hit a collider that
		// TransformUtils.IsParentOf does not report as related to this card's transform.
		bool isUIElement = IsBeingDragged.Value == false && collider != null && TransformUtils.IsParentOf(collider.transform, transform) == false;
		// Before the card drag begins, a scroll already in progress keeps the gesture, so swiping
		// through the list does not pick up cards.
		if (IsBeingDragged.Value == false && ScrollGrid != null && ScrollGrid.Dragging == true)
			return;
		if (ignoreUIElements == false && isUIElement == true)
			return;
		
		// The base handler always receives a null collider, whatever was hit.
		base.OnDrag(displacement, position, null, isOverUIElement, isFirstTouch);

		// Once the base call reports the drag as started, list scrolling is locked until OnEndDrag
		// restores it.
		if (ScrollGrid && IsBeingDragged.Value == true)
			ScrollGrid.CanScroll = false;
	}

	public override void OnEndDrag(Vector2 displacement, Vector2 position, bool isOverUIElement)
	{
		// Scrolling is restored only for a drag this handler is running, which pairs with the lock
		// set in OnDrag.
		if (ScrollGrid && IsBeingDragged.Value == true)
			ScrollGrid.CanScroll = true;
		
		base.OnEndDrag( displacement, position, isOverUIElement );
	}
}
