/*
 * Fills a child card view with a Card and sets up its drag handling. SpawnCard reuses a CardView
 * already under this object or instantiates the prefab as a child. It then pushes the card, the
 * squad-view flag and the dialog setting into that view, and wires its CardDragHandler with the
 * drag areas, which SetDragParams can replace at runtime. RefreshCard and SetDisableDialogs act on
 * that same child afterwards.
 */
using Lorsalio.Utils;
using MileRa;
using UnityEngine;

/// <summary>
/// Attach to parent of card view.
/// </summary>
public class CardViewSpawner : MonoBehaviour
{

    [SerializeField] private float timeToBeginDrag;
    [SerializeField] private GameObject cardViewPrefab;
    [SerializeField] private GameObject dragAreaCommander;
    [SerializeField] private GameObject dragAreaMonster;
    [SerializeField] private GameObject dragAreaRoot;
    [SerializeField] private bool InSquadView = true;
    /// <summary>
    /// Not serialized; only SetDisableDialogs changes it, and SpawnCard copies it into each card it
    /// fills.
    /// </summary>
    private bool DisableDialogs = false;

    /// <summary>
    /// Cached by SpawnCard; RefreshCard does nothing until SpawnCard has found or created a view.
    /// </summary>
    CardView cardView;

    public void SetDragParams(float timeToBeginDrag, GameObject dragAreaCommander, GameObject dragAreaMonster, GameObject dragAreaRoot)
    {
        this.timeToBeginDrag = timeToBeginDrag;
        this.dragAreaCommander = dragAreaCommander;
        this.dragAreaMonster = dragAreaMonster;
        this.dragAreaRoot = dragAreaRoot;
    }

    public void SpawnCard(Card card)
    {
        if (card == null)
        {
            return;
        }

        // Reusing an existing child means repeated calls rebind one view instead of stacking
        // duplicates.
        cardView = gameObject.GetComponentInChildren<CardView>();
        GameObject go;
        if (cardView == null)
        {
            go = GameObject.Instantiate(cardViewPrefab);
            go.SetActive(true);
            go.transform.SetParent(transform);
            go.transform.localScale = Vector3.one;
            go.transform.localPosition = new Vector3(go.transform.localPosition.x, go.transform.localPosition.y, 0);//manually set Z to zero since UI scrollers will put z coordinate in the same scale as 
            cardView = go.GetComponent<CardView>();
        }
        else
        {
            go = cardView.gameObject;
        }
        
        cardView.Item = card;
        cardView.SetInSquadView(InSquadView);
        cardView.DisableDialogs.Value = DisableDialogs;
        CardDragHandler drag = cardView.GetComponent<CardDragHandler>();
        if (drag != null)
        {
            if (card.GetCardType() == CardTypes.Commander)
            {
                drag.DragArea = dragAreaCommander;
            }
            else
            {
                drag.DragArea = dragAreaMonster;
            }
            drag.DragAreaRoot = dragAreaRoot;
            drag.ScrollGrid = ObjectUtils.GetComponentInParent<Lorsalio.UI.ScrollRectVerticalSnap>(gameObject);
            drag.TimeToBeginDrag = timeToBeginDrag;
            // Dragging is turned off unless both targets exist. For example, with
            // dragAreaCommander unset, Commander cards cannot be dragged while other cards still
            // can.
            drag.enabled = drag.DragArea != null && drag.DragAreaRoot != null;
        }
    }

    public void SetDisableDialogs(bool set)
    {
        DisableDialogs = set;
        // Looks the child up again instead of using the cached field, so this works before
        // SpawnCard has run; a view with no Item is left untouched.
        CardView cardView = gameObject.GetComponentInChildren<CardView>();

        if (cardView != null && cardView.Item != null)
        {
            cardView.DisableDialogs.Value = DisableDialogs;
        }
    }

    public void RefreshCard()
    {
        if (cardView != null)
        {
            cardView.Refresh();
        }
    }
}
