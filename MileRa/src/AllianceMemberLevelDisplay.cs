/*
 * Shows one alliance member level, chosen by the serialized displaylevel, for a given alliance.
 * Assigning Alliance stores the alliance, looks up that level's definition and refreshes. Refresh
 * fills the labels, works out whether the alliance level unlocks this member level, and shows
 * either a member count or, for unique levels, a member name.
 */
using Lorsalio.Localisation;
using Lorsalio.Server;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using Lorsalio.Utils;
using UnityEngine;
using Lorsalio.Websocket;

public class AllianceMemberLevelDisplay : MileRa.ItemView<MileRa.AllianceMemberLevelDefinition> {
    [SerializeField] private MileRa.AllianceMemberLevels displaylevel;

    public Lorsalio.UI.Binding.Bindable<string> Value = new Lorsalio.UI.Binding.Bindable<string>();
    public Lorsalio.UI.Binding.Bindable<bool> IsUnlocked = new Lorsalio.UI.Binding.Bindable<bool>();
    public Lorsalio.UI.Binding.Bindable<int> UnlockLevel = new Lorsalio.UI.Binding.Bindable<int>();

    private MileRa.AllianceData alliance = null;

    public MileRa.AllianceData Alliance {
        set { DoRefresh(value); }
    }

    private void DoRefresh(MileRa.AllianceData alliance) {
        this.alliance = alliance;

        MileRa.AllianceMemberLevelDefinition type = null;
        // With no definition for displaylevel, Item becomes null and Refresh returns right after
        // the base call.
        if (MileRa.GameDefinitions.AllianceMemberLevels.ContainsKey(displaylevel)) 
            type = MileRa.GameDefinitions.AllianceMemberLevels[displaylevel];

        Item = type;
        Refresh();
    }

    public override void Refresh() {
        base.Refresh();

        if (Item is null)
            return;

        Lorsalio.UI.Binding.BindingUtils.PopulateStrings(Labels, Item.Label);

        // Without an alliance the level shows as unlocked with unlock level 0 and empty text.
        if (Item is null || alliance is null) {
            Value.Value = string.Empty;
            IsUnlocked.Value = true;
            UnlockLevel.Value = 0;
        } else {
            UnlockLevel.Value = Item.RequiredAllianceLevel;
            // For example, a required level of 5 and an alliance level of 5 gives unlocked.
            IsUnlocked.Value = (alliance.stats[MileRa.Stats.Level] >= UnlockLevel.Value);
            // While the level is locked, Value is not written, so it keeps its previous text.
            if (IsUnlocked.Value) {
                if (!Item.IsUnique)
                    Value.Value = alliance.GetMemberCounts()[displaylevel].ToString();
                else
                    Value.Value = alliance.GetMemberNames()[displaylevel];
            }
        }
    }
}
