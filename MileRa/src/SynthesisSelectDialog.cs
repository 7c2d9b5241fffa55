/*
 * Lets the player choose how to synthesise a given monster card and optional skill: acquire,
 * enhance or research. OnShow resolves the card and skill, copying fake cards into the fake
 * inventory group. It then starts an activation-chance lookup and subscribes to the server
 * response and to entity updates, and OnHide removes both subscriptions. Refresh works out which
 * options are available and which skill is currently being researched. The Select methods hand the
 * chosen card and skill to SynthesisPage or to the research dialog.
 */
using System.Collections.Generic;
using Lorsalio.Server;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using Lorsalio.Utils;
using MileRa;
using UnityEngine;
using BattleSkill = MileRa.BattleSkill;
using Card = MileRa.Card;
using EntityUpgrade = MileRa.EntityUpgrade;
using CalculateStartingStatsResponse = Lorsalio.Server.CalculateStartingStatsResponse;
using SkillInfo = MileRa.SkillInfo;

public class SynthesisSelectDialogParameters : GuiPageParameters
{
	public readonly Monster synthesisCard;

	public readonly BattleSkill synthesisSkill;

	/// <summary>
	/// OnShow reads card.IsFake, so a card must be given even though the parameter defaults to
	/// null.
	/// </summary>
	public SynthesisSelectDialogParameters(Monster card = null, BattleSkill skill = null)
	{
		synthesisCard = card;
		synthesisSkill = skill;
	}
}

public class SynthesisSelectDialog : GuiPageContent
{
	[SerializeField]
	SkillView skillView;

	Monster synthesisCard;

	BattleSkill synthesisSkill;

	/// <summary>
	/// Card id and skill that the activation values were last computed for; they decide whether
	/// OnShow recalculates.
	/// </summary>
	string cachedCardId;

	BattleSkill cachedSkill;

	public readonly Bindable<Card> researchCard = new Bindable<Card>();

	public readonly Bindable<EntityUpgrade> researchSkill = new Bindable<EntityUpgrade>();

	public readonly Bindable<BattleSkill> researchBattleSkill = new Bindable<BattleSkill>();

	public readonly Bindable<bool> acquireSkillsAvailable = new Bindable<bool>();

	public readonly Bindable<bool> acquireCardsAvailable = new Bindable<bool>();

	public readonly Bindable<bool> enhanceSkillsAvailable = new Bindable<bool>();

	public readonly Bindable<bool> enhanceCardsAvailable = new Bindable<bool>();

	public readonly Bindable<bool> researchSkillsAvailable = new Bindable<bool>();

	public readonly Bindable<RequestState> activationChanceState = new Bindable<RequestState>();

	public readonly Bindable<int> activationChance = new Bindable<int>();

	public readonly Bindable<int> activationNextLevelChance = new Bindable<int>();

	public readonly Bindable<int> activationMaxChance = new Bindable<int>();

	public override void OnShow(GuiPageParameters parameters)
	{
		SynthesisSelectDialogParameters synthParameters = parameters as SynthesisSelectDialogParameters;
		if (synthParameters != null)
		{
			// A fake card is copied and the copy is stored in the fake group under its inventory
			// id, so this dialog works on its own instance while lookups by id find the same copy.
			if (synthParameters.synthesisCard.IsFake)
			{
				DictionaryWithDefault<string, Monster> monsters = MonoSingleton<CardInventoryState>.Instance.GetMonsters(CardInventoryState.Group.Fake);
				synthesisCard = new Monster(synthParameters.synthesisCard);
				monsters[synthesisCard.InventoryId] = synthesisCard;
			}
			else
			{
				synthesisCard = synthParameters.synthesisCard;
			}
			
			// The skill is matched by entity type against the copy's skills so that the chosen
			// skill belongs to the copy, not to the passed card; the first match wins.
			if (synthParameters.synthesisCard.IsFake && synthParameters.synthesisSkill != null)
			{
				Entities searchedType = synthParameters.synthesisSkill.Entity.Type;
				for (int i = 0; i < synthesisCard.Skills.Length; i++)
				{
					if (searchedType == synthesisCard.Skills[i].Entity.Type)
					{
						synthesisSkill = synthesisCard.Skills[i];
						break;
					}
				}
			}
			else
			{
				synthesisSkill = synthParameters.synthesisSkill;
			}
			
			if (skillView != null)
			{
				skillView.Skill = synthesisSkill;
			}
		}

		// Paired with the removal in OnHide; the handler is in place before
		// CalculateActivationChance can send a request.
		GameServer4X._onCalculateStartingStats += OnActivationChanceResponse;

		// Only recalculates when a different card or skill is shown; reopening for the same card
		// and skill reuses the activation values already bound. This dereferences synthesisCard, so
		// it must be set by now.
		if (cachedCardId != synthesisCard.InventoryId || cachedSkill != synthesisSkill)
		{
			CalculateActivationChance();
			cachedCardId = synthesisCard.InventoryId;
			cachedSkill = synthesisSkill;
		}
		// Any entity update reruns Refresh, since research and availability depend on entity
		// state; this is removed again in OnHide.
		EntityState.EntitiesUpdated.Add(OnEntityStateUpdated);

		Refresh();
	}

	public override void OnHide(GuiPageParameters parameters)
	{
		GameServer4X._onCalculateStartingStats -= OnActivationChanceResponse;
		EntityState.EntitiesUpdated.Remove(OnEntityStateUpdated);
	}

	/// <summary>
	/// Returns to the card details dialog for the same card after closing this one.
	/// </summary>
	public void Close()
	{
		DialogSystem.Instance.CloseCurrentPage();
		if (synthesisCard != null)
		{
			DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_card_details, new CardDetailDialogParameters(synthesisCard, false, false)));
		}
	}

	/// <summary>
	/// Fills the activation chance bindables from the card's stats breakdown. When that breakdown
	/// has no entry for the skill, it sends a CalculateStartingStats request and marks the state
	/// Requesting instead. Fake cards, invalid skills or a missing breakdown leave the state
	/// untouched.
	/// </summary>
	void CalculateActivationChance()
	{
		if (synthesisCard != null && synthesisSkill != null && synthesisCard.StatsBreakdown != null && !synthesisCard.IsFake && synthesisSkill.IsValid)
		{
			SkillInfo skillInfo = synthesisCard.StatsBreakdown.GetSkillInfo(synthesisSkill.Entity);
			if (skillInfo == null)
			{
				activationChanceState.Value = RequestState.Requesting;
				GameServer4X.Send(new CalculateStartingStats()
				{
					cardId = synthesisCard.InventoryId
				}, (int messageId, int status) =>
				{
					// The acknowledgement only reports failure; on success the values arrive
					// through OnActivationChanceResponse, which stores them and calls this method
					// again.
					bool success = status == Lorsalio.Websocket.Ack.STATUS_SUCCESS;
					if (!success)
					{
						activationChanceState.Value = RequestState.Fail;
					}
				});
			}
			else
			{
				activationChance.Value = skillInfo.chance;
				activationNextLevelChance.Value = skillInfo.nextLevelChance;
				activationMaxChance.Value = skillInfo.maxChance;
				activationChanceState.Value = RequestState.Success;
			}
		}
	}

	/// <summary>
	/// The response event is shared, so only responses for the card shown here are applied; after
	/// the server data is stored, rerunning the calculation finds the skill info and sets Success.
	/// </summary>
	void OnActivationChanceResponse(CalculateStartingStatsResponse response)
	{
		if (synthesisCard != null && synthesisSkill != null && response.cardId == synthesisCard.InventoryId)
		{
			synthesisCard.StatsBreakdown.SetServerData(response);
			CalculateActivationChance();
		}
	}

	void OnEntityStateUpdated(List<MileRa.Entity> entities)
	{
		Refresh();
	}

	/// <summary>
	/// Recomputes every availability and research bindable the dialog shows; it runs on show and
	/// after each entity update.
	/// </summary>
	void Refresh()
	{
		//For research tab
		Card researchableCard = null;
		// The research entry needs three things: the skill currently being upgraded, a real
		// monster that has it, and that monster's battle skill with the same entity id. If any of
		// them is missing, all three are cleared.
		EntityUpgrade researchableSkill = MonoSingleton<EntityState>.Instance.CurrentUpgrade(EntityCategories.MonsterSkill);
		BattleSkill researchableBattleSkill = null;
		
		if (researchableSkill != null)
		{
			string researchableSkillId = researchableSkill.Parent.ID;
			researchableCard = MonoSingleton<CardInventoryState>.Instance.FindMonsterWithSkill(researchableSkillId, CardInventoryState.Group.Real);
			if (researchableCard != null)
			{
				for (int i = 0; i < researchableCard.Skills.Length; i++)
				{
					if (researchableCard.Skills[i].EntityId == researchableSkillId)
					{
						researchableBattleSkill = researchableCard.Skills[i];
						break;
					}
				}
			}
		}

		if (researchableCard != null && researchableSkill != null && researchableBattleSkill != null)
		{
			researchCard.Value = researchableCard;
			researchSkill.Value = researchableSkill;
			researchBattleSkill.Value = researchableBattleSkill;
		}
		else
		{
			researchCard.Value = null;
			researchSkill.Value = null;
			researchBattleSkill.Value = null;
		}

		if (synthesisCard != null)
		{
			// With no skill chosen the checks cover the whole card; with one chosen, they cover
			// only that skill.
			if (synthesisSkill == null)
			{
				acquireSkillsAvailable.Value = synthesisCard.SynthesisAcquireSkillsAvailable();
				enhanceSkillsAvailable.Value = synthesisCard.SynthesisEnhanceSkillsAvailable();
				researchSkillsAvailable.Value = synthesisCard.SynthesisResearchSkillsAvailable();
			}
			else
			{
				acquireSkillsAvailable.Value = synthesisCard.SynthesisAcquireSkillAvailable(synthesisSkill);
				enhanceSkillsAvailable.Value = synthesisCard.SynthesisEnhanceSkillAvailable(synthesisSkill);
				researchSkillsAvailable.Value = synthesisCard.SynthesisResearchSkillAvailable(synthesisSkill);
			}
		}
		else
		{
			acquireSkillsAvailable.Value = false;
			enhanceSkillsAvailable.Value = false;
			researchSkillsAvailable.Value = false;
		}

		// Card availability is only checked once skills are available, so an unavailable skill
		// forces the matching cards flag to false.
		if (synthesisCard != null && acquireSkillsAvailable.Value)
		{
			if (synthesisSkill == null)
				acquireCardsAvailable.Value = synthesisCard.CanSynthesisAcquire(false);
			else
				acquireCardsAvailable.Value = synthesisCard.CanSynthesisAcquire(synthesisSkill);
		}
		else
		{
			acquireCardsAvailable.Value = false;
		}

		if (synthesisCard != null && enhanceSkillsAvailable.Value)
		{
			if (synthesisSkill == null)
				enhanceCardsAvailable.Value = synthesisCard.CanSynthesisEnhance();
			else
				enhanceCardsAvailable.Value = synthesisCard.CanSynthesisEnhance(synthesisSkill);
		}
		else
		{
			enhanceCardsAvailable.Value = false;
		}
	}

	public void SelectEnhance()
	{
		Select(SynthesisType.Enhance);
	}

	public void SelectAcquire()
	{
		Select(SynthesisType.Acquire);
	}

	/// <summary>
	/// Opens research for this dialog's card and skill, while SelectCurrentResearch opens it for
	/// the skill already being researched, as found by Refresh.
	/// </summary>
	public void SelectResearch()
	{
		DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_synthesis_research, new ResearchPageParameters(synthesisCard, synthesisSkill)));
	}

	public void SelectCurrentResearch()
	{
		if (researchCard.Value != null && researchBattleSkill.Value != null)
		{
			DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_synthesis_research, new ResearchPageParameters(researchCard.Value, researchBattleSkill.Value)));
		}
	}

	/// <summary>
	/// Does nothing when no SynthesisPage instance exists.
	/// </summary>
	public void Select(SynthesisType type)
	{
		if (MonoSingleton<SynthesisPage>.Instance != null)
		{
			MonoSingleton<SynthesisPage>.Instance.SelectSynthesisType(type, synthesisCard, synthesisSkill);
		}
	}

	/// <summary>
	/// Hands the card and skill to SynthesisPage with stage and type both set to None.
	/// </summary>
	public void SetRestorePoint()
	{
		if (MonoSingleton<SynthesisPage>.Instance != null)
		{
			MonoSingleton<SynthesisPage>.Instance.SetRestorePoint(synthesisCard, synthesisSkill, SynthesisStage.None, SynthesisType.None, false);
		}
	}
}
