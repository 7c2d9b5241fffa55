/*
 * Mirrors an arena contest's type, attempt, win, loot and entry flags into bindables on refresh.
 * Button actions are routed by the contest's ID to the shared arena state or the dialog system:
 * selection, the unit screen, the reward dialog, reward collection and the battle log.
 */
using Lorsalio;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using MileRa;

public class ArenaContestView : NetworkItemView<ArenaContest>
{
	public readonly Bindable<ArenaContestTypes> Type = new Bindable<ArenaContestTypes>();
	public readonly Bindable<bool> HasAttempted = new Bindable<bool>();
	public readonly Bindable<bool> HasWon = new Bindable<bool>();
	public readonly Bindable<bool> LootAvailable = new Bindable<bool>();
	public readonly Bindable<bool> HasClaimedLoot = new Bindable<bool>();
	public readonly Bindable<bool> CanEnter = new Bindable<bool>();

	public override void Refresh()
	{
		base.Refresh();
		
		ArenaContest contest = this.Item;
		
		if(contest == null)
			return;
		
		PopulateLabels(contest.Labels);
		PopulateImages(contest.Images);
		
		this.Type.Value = contest.Type;
		this.HasAttempted.Value = contest.HasAttempted;
		this.HasWon.Value = contest.HasWon;
		this.HasClaimedLoot.Value = contest.HasClaimedLoot;
		// Loot counts as available whenever the contest has any loot entries; claiming is tracked
		// separately in HasClaimedLoot.
		this.LootAvailable.Value = contest.Loot.Count > 0;
		this.CanEnter.Value = contest.CanEnter;
	}
	
	public void SelectCampaignContest(bool selected)
	{
		MonoSingleton<ArenaState>.Instance.SelectCampaignContest(this.Item.ID, selected);
	}
	
	public void ShowCampaignContests()
	{
		MonoSingleton<ArenaState>.Instance.ShowCampaignContestUnitScreen();
	}
	
	public void ShowCampaignContestReward()
	{
		DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_city_reward, new CityRewardDialogParameters(){m_contest = this.Item}));
	}
	
	public void CollectCampaignContestReward()
	{
		// The bindings change locally before the collect request goes to the arena state, so the
		// UI shows the claim at once.
		this.LootAvailable.Value = false;
		this.HasClaimedLoot.Value = true;
		MonoSingleton<ArenaState>.Instance.CollectCampaignContestReward(this.Item.ID);
	}
	
	public void ShowBattleLog()
	{
		MonoSingleton<ArenaState>.Instance.ShowBattleLog(this.Item.ID);
	}
}
