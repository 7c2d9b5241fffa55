/*
 * Shows the outcome of a synthesis and offers a retry. The parameters object carries the card,
 * skill, souls gained and result into the page, and the dialog copies them into bindable values on
 * enable. It then asks SynthesisPage for the retry success chance and cost. RetrySynthesis sends
 * the same card, sacrifice and skill back to SynthesisPage to run again.
 */
namespace MileRa
{
	using Lorsalio.UI;
	using Lorsalio.UI.Binding;
	using UnityEngine;

	public class SynthesisRetryDialogParameters : GuiPageParameters
	{
		public readonly int SoulsGained;
		public readonly BattleSkill Skill;
		public readonly bool Acquire;
		public readonly Card SynthesisCard;
		public readonly string SacrificeCardId;

		public readonly SynthesisResult Result = SynthesisResult.SYNTHESIS_ANIMATION_COMPLETED;

		public SynthesisRetryDialogParameters(bool acquire, Card synthesisCard, string sacrificeCardId, BattleSkill skill, int soulsGained, SynthesisResult result)
		{
			Acquire = acquire;
			SynthesisCard = synthesisCard;
			SacrificeCardId = sacrificeCardId;
			Skill = skill;
			SoulsGained = soulsGained;
			Result = result;
		}
	}

	public class SynthesisRetryDialog : MonoBehaviour
	{
		SynthesisRetryDialogParameters pageParameters;

		public Card SynthesisCard;

		public string SacrificeCardId;

		public readonly Bindable<SynthesisResult> Result = new Bindable<SynthesisResult>();

		public readonly Bindable<BattleSkill> Skill = new Bindable<BattleSkill>();

		public readonly Bindable<int> SoulsGained = new Bindable<int>();

		public readonly Bindable<bool> Acquire = new Bindable<bool>();

		public readonly Bindable<ResourceAmount> RetryCost = new Bindable<ResourceAmount>();

		public readonly Bindable<float> RetryChance = new Bindable<float>();

		public readonly Bindable<int> RetryChancePercent = new Bindable<int>();

		void OnEnable()
		{
			pageParameters = (SynthesisRetryDialogParameters)GetComponentInParent<GuiPage>().PageParameters;
			Acquire.Value = pageParameters.Acquire;
			SoulsGained.Value = pageParameters.SoulsGained;
			Result.Value = pageParameters.Result;
			Skill.Value = pageParameters.Skill;
			SynthesisCard = pageParameters.SynthesisCard;
			SacrificeCardId = pageParameters.SacrificeCardId;
			// With no card the chance stays 0 and no retry cost is computed.
			if (SynthesisCard != null)
			{
				if (Acquire)
				{
					RetryChance.Value = SynthesisPage.CalculateSynthesisAcquireChance(SynthesisCard, Skill.Value, true, 1);
				}
				else
				{
					RetryChance.Value = SynthesisPage.CalculateSynthesisEnhanceChance(SynthesisCard, true, 1);
				}
			}
			else
			{
				RetryChance.Value = 0;
			}

			// Rounds up to a whole percent, so a chance of 0.453 becomes 45.3 and then 46.
			RetryChancePercent.Value = Mathf.CeilToInt(RetryChance.Value * 100);

			// Without a card there is no rarity or skill level to price, so RetryCost keeps its
			// previous value.
			if (SynthesisCard == null)
			{
				return;
			}

			Rarities rarity = SynthesisCard.CardRarity;
			// When a card is present the skill must also be set, since its level is read here.
			int level = Skill.Value.Entity.Level;

			RetryCost.Value = SynthesisPage.GetSynthesisCost(level, rarity, Acquire.Value, true, true);
		}

		public void RetrySynthesis()
		{
			// Uses the card's inventory id, so it needs the card that OnEnable stored.
			MonoSingleton<SynthesisPage>.Instance.Synthesis(Acquire, true, SynthesisCard.InventoryId, SacrificeCardId, Skill.Value, 1);
		}
	}
}
