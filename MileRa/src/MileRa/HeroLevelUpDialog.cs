/*
 * Lists the effects granted at the player's current hero level, read from GameDefinitions on both
 * show and reset; a level with no definition gives an empty list.
 */
using System.Collections.Generic;
using Lorsalio.UI;
using Lorsalio.UI.Binding;

namespace MileRa
{
	public class HeroLevelUpDialog : GuiPageContent
	{
		public readonly Bindable<List<EffectDefinition>> Rewards = new Bindable<List<EffectDefinition>>();

		public override void OnShow(GuiPageParameters parameters)
		{
			Refresh();
		}

		public override void OnReset(GuiPageParameters parameters)
		{
			Refresh();
		}

		private void Refresh()
		{
			var playerHeroLevel = PlayerState.me.HeroInfo.HeroLevel;
			HeroLevelDefinition heroLevelDefinition;
			if (GameDefinitions.HeroLevels.TryGetValue(playerHeroLevel, out heroLevelDefinition))
			{
				// Binds the definition's own list object.
				Rewards.Value = heroLevelDefinition.Effects;
			}
			else
			{
				Rewards.Value = new List<EffectDefinition>();
			}
		}
	}
}
