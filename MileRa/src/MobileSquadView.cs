/*
 * Positions a squad marker on the map or on a grid and picks the commander card shown for the
 * squad. Refresh moves the marker when the current task has both a start and an end location. It
 * takes the commander from the fake commander for enemy squads, or from the Commander grid slot
 * otherwise, and reruns whenever a server squad-state update names this squad. Update moves the
 * marker every frame from the position bindables and, in map mode, re-sorts its canvas by viewport
 * depth.
 */
using UnityEngine;
using MileRa;
using Lorsalio.Server;
using Lorsalio.UI.Binding;
using Card = MileRa.Card;
using Squad = MileRa.Squad;

public class MobileSquadView : SquadView
{
    [SerializeField]
    private Transform movableSquadObject = default;
    [SerializeField]
    private Canvas canvas = default;
    [SerializeField]
    private bool useGridPosition = false;

    private GameObject marchingLine;
    private int canvasStartSortOrder;

    public readonly Bindable<Card> CommanderCard = new Bindable<Card>();

    public override void Refresh()
    {
        base.RefreshImmediate();

        Squad model = Item;
        if (model == null)
        {
            return;
        }

        // Positioned here only when the task has both endpoints and the marker exists; Update
        // still positions it every frame.
        if (model.CurrentTask.endLocation != null && model.CurrentTask.startLocation != null && movableSquadObject)
        {
            if (useGridPosition)
            {
                movableSquadObject.localPosition = CalculateGridPosition();
            }
            else
            {
                movableSquadObject.position = CalculateWorldPosition();
            }
        }

        if (Item.IsEnemySquad)
        {
            if (CommanderCard.Value != null)
            {
                // A new Commander is created only when the card id differs, so an unchanged fake
                // commander keeps its existing card object.
                if (CommanderCard.Value.CardId != (int)Item.FakeCommander)
                {
                    CommanderCard.Value = new Commander(Item.FakeCommander);
                }
            }
            else
            {
                CommanderCard.Value = new Commander(Item.FakeCommander);
            }
        }
        else
        { 
            if (Cards.ContainsKey(SquadGridTypes.Commander))
            {
                CommanderCard.Value = (Card)Cards[SquadGridTypes.Commander];
            }
            else
            {
                // A friendly squad with no commander slot shows no commander card.
                CommanderCard.Value = null;
            }
        }
    }

    public GameObject MarchingLine
    {
        get { return this.marchingLine; }
        set { this.marchingLine = value; }
    }

    public void DestroyMarchingLine()
    {
        if (marchingLine != null)
            Destroy(marchingLine);
    }

    public void UpdateSquad(UpdateSquadStates squadStates)
    {
        // Each entry matching this squad triggers a refresh, so a repeated id refreshes more than
        // once.
        for (int i = 0; i < squadStates.squads.Count; i++)
        {
            if (Item != null && squadStates.squads[i].squadId == Item.SquadId)
            {
                Refresh();
            }
        }
    }

    protected override void Awake()
    {
        base.Awake();

        if (canvas != null)
        {
            // The original sort order is kept as the base for the depth offset in Update.
            canvasStartSortOrder = canvas.sortingOrder;
        }
    }

    protected override void OnEnable()
    {
        base.OnEnable();

        GameServer4X._onUpdateSquadStates += UpdateSquad;
    }

    protected override void OnDisable()
    {
        base.OnDisable();

        GameServer4X._onUpdateSquadStates -= UpdateSquad;
    }

    protected override void Update()
    {
        base.Update();

        if (movableSquadObject)
        {
            if (useGridPosition)
            {
                movableSquadObject.localPosition = PositionOnGrid.Value;
            }
            else
            {
                movableSquadObject.position = this.PositionOnMap.Value;

                if (canvas != null)
                {
                    Vector3 viewportPosition = MapView.Instance.GetWorldPosToViewportPos(movableSquadObject.position);
                    // Sorting changes only while the marker is on screen, inside 0 to 1 on both
                    // viewport axes; off screen it keeps its last order.
                    if (viewportPosition.x >= 0 && viewportPosition.x <= 1 && viewportPosition.y >= 0 && viewportPosition.y <= 1)
                    {
                        // A larger depth gives a lower order: a start order of 100 with depth 2.5
                        // becomes 100 - 25 = 75.
                        canvas.sortingOrder = canvasStartSortOrder - (int)(10 * viewportPosition.z);
                    }
                }
            }
        }
    }
}
