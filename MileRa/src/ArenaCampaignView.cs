/*
 * Mirrors an arena campaign's entry, attempt and win flags and its prerequisite list into bindable
 * values on each refresh. It also asks the shared arena state to open the contest screen for this
 * campaign's ID.
 */
using System.Collections.Generic;
using Lorsalio;
using Lorsalio.UI.Binding;
using MileRa;

public class ArenaCampaignView : NetworkItemView<ArenaCampaign>
{
	public readonly Bindable<bool> CanEnter = new Bindable<bool>();
	public readonly Bindable<bool> HasAttempted = new Bindable<bool>();
	public readonly Bindable<bool> HasWon = new Bindable<bool>();
	public readonly Bindable<bool> HasPrerequisites = new Bindable<bool>();
	public readonly Bindable<List<Prerequisite>> Prerequisites = new Bindable<List<Prerequisite>>(new List<Prerequisite>());

	public override void Refresh()
	{
		base.Refresh();
		
		ArenaCampaign campaign = this.Item;
		
		if(campaign == null)
			return;
		
		PopulateLabels(campaign.Label);
		PopulateImages(campaign.Image);
		
		this.CanEnter.Value = campaign.CanEnter;
		this.HasAttempted.Value = campaign.HasAttempted;
		this.HasWon.Value = campaign.HasWon;
		
		// The existing list object is cleared and refilled rather than replaced, so MarkChanged is
		// needed to tell bindings that its contents changed.
		this.Prerequisites.Value.Clear();
		foreach(var prerequisite in campaign.Prerequisites)
		{
			this.Prerequisites.Value.Add(prerequisite);
		}
		this.Prerequisites.MarkChanged();
			
		this.HasPrerequisites.Value = this.Prerequisites.Value.Count > 0;
	}
	
	public void ShowCampaignContests()
	{
		ArenaCampaign campaign = this.Item;
		MonoSingleton<ArenaState>.Instance.ShowCampaignContestsScreen(campaign.ID);
	}
}
