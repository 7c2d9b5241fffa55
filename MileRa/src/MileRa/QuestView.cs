/*
 * Binds a quest's definition, progress and reward state for display, and claims rewards through
 * QuestState. A busy flag blocks repeat claims, and a toast appears on success. While enabled, the
 * view refreshes when its own quest is marked seen; a VIP change also refreshes it if the quest
 * set requires VIP. The static ShowMe turns a prerequisite into navigation. Entity prerequisites
 * jump to a matching building, then to a pre-existing dependent, then to the city map or research
 * tree. Stat, unit, synthesis, card and resource prerequisites open their menus or stores.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Lorsalio;
using Lorsalio.Localisation;
using Lorsalio.Server;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using Lorsalio.Utils;
using Lorsalio.Websocket;
using UnityEngine;
using OptionallyLocalisedString = Lorsalio.Localisation.OptionallyLocalisedString;
using StringTable = Lorsalio.Localisation.StringTable;

namespace MileRa
{
    public class QuestView : NetworkItemView<Quest>
	{
		/// <summary>
		/// Prerequisite types that open the card inventory with squad construction parameters.
		/// ShowMe handles CommanderLevel and MonsterLevel at level 1 in earlier branches, so only
		/// higher levels reach this list.
		/// </summary>
		private static readonly List<PrerequisiteTypes> UnitScreenPrereqs = new List<PrerequisiteTypes>
		{
			PrerequisiteTypes.MonsterLevel,
			PrerequisiteTypes.CommanderLevel,
			PrerequisiteTypes.TotalMonsterCount,
			PrerequisiteTypes.SquadMonsterCount,
			PrerequisiteTypes.AssignLevelUpPoints,
			PrerequisiteTypes.ConstructLegalUnits,
			PrerequisiteTypes.SkillSlotLevel
		};

		/// <summary>
		/// Prerequisite types that open the card inventory without parameters.
		/// </summary>
		private static readonly List<PrerequisiteTypes> SynthesisPrereqs = new List<PrerequisiteTypes>
		{
			PrerequisiteTypes.PerformAcquireSynthesis,
			PrerequisiteTypes.PerformEnhanceSynthesis,
			PrerequisiteTypes.PerformResearchSynthesis
		};

		public readonly Bindable<Quests> QuestID = new Bindable<Quests>();

		public readonly Bindable<int> Priority = new Bindable<int>();

		public readonly Bindable<Prerequisite> Condition = new Bindable<Prerequisite>();

		public readonly Bindable<QuestCategories> Category = new Bindable<QuestCategories>();

		public readonly Bindable<bool> IsNarrative = new Bindable<bool>();

		public readonly Bindable<List<ResourceAmount>> Rewards = new Bindable<List<ResourceAmount>>();

		public readonly Bindable<bool> Completed = new Bindable<bool>();

		public readonly Bindable<bool> Claimed = new Bindable<bool>();

		public readonly Bindable<bool> Recommended = new Bindable<bool>();

		public readonly Bindable<int> Target = new Bindable<int>();

		public readonly Bindable<int> Progress = new Bindable<int>();

		public readonly Bindable<Sprite> QuestIcon = new Bindable<Sprite>();

		public readonly Bindable<bool> IsNew = new Bindable<bool>();

		public readonly Bindable<bool> AllowedToCollect = new Bindable<bool>();

		public readonly Bindable<bool> IsSelected = new Bindable<bool>();

		/// <summary>
		/// Holds the rewards as they were when the claim was sent, so the success toast lists what
		/// was claimed even if Rewards changes before the callback.
		/// </summary>
		private List<ResourceAmount> _tempCachedRewards = new List<ResourceAmount>();

        public override void Refresh()
		{
			base.Refresh();
			// Without a valid item, only Rewards is reset, to an empty list. The other bindables
			// keep their last values.
			if (!ValidItemSet.Value)
			{
				Rewards.Value = new List<ResourceAmount>();
				return;
			}

			QuestID.Value = Item.QuestID;
			Priority.Value = Item.Definition.Priority;
			Condition.Value = Item.Definition.Condition;
			Category.Value = Item.Definition.Category;
			IsNarrative.Value = Item.Definition.IsNarrative;
			Rewards.Value = Item.CalculateRewards();
			Completed.Value = Item.Completed;
			Claimed.Value = Item.Claimed;
			Recommended.Value = Item.Recommended;
			Target.Value = Item.Target;
			Progress.Value = Item.Progress;
			
			// IsNew is read from QuestState on each refresh. OnQuestMarkedSeen re-runs Refresh so
			// this flag updates when the quest is seen.
			IsNew.Value = MonoSingleton<QuestState>.Instance.IsNew(Item.QuestID);
			AllowedToCollect.Value = Item.SetDefinition.AllowedToCollect();
			
			PopulateLabels(Item.Definition.Labels);
			PopulateImages(Item.CategoryDefinition.Images);
			
			QuestCategoryDefinition questCategoryDefinition = GameDefinitions.QuestCategories[Item.Definition.Category];
			// This runs after PopulateLabels, so the category's localised name replaces whatever
			// the quest definition put in SubDescription.
			Labels[LabelTypes.SubDescription].Value = StringTable.GetString(questCategoryDefinition.Labels[LabelTypes.Name]);
			
			// When CategoryIcon is the enum's zero value, the icon from the category images set
			// above is kept. Otherwise it is replaced by the sprite found through the category's
			// CRC.
			if (Item.Definition.CategoryIcon != 0)
			{
				Images[ImageTypes.Icon].Value = BundleRegistry.LoadAsset<Sprite>(GetCategoryIconCRC(Item.Definition.CategoryIcon));
			}
		}

		public void SelectQuest()
		{
			// GetComponentInParent also checks this object itself. With no QuestPage above the
			// view, selecting does nothing.
			QuestPage parentOrSelf = GetComponentInParent<QuestPage>();
			if (parentOrSelf != null)
			{
				parentOrSelf.SelectQuest(Item);
			}
		}

		public void ClaimReward()
		{
			// Skip if the quest is not completed, has already been claimed, or the server is already handling this request.
			if (!Item.Completed || Item.Claimed || Item.NetworkBusy) { return; }

			// Mark the quest as busy and send the claim request to the server.
			Item.NetworkBusy.Value = true;
			// The rewards are copied before the request goes out, so ClaimRewardCallback can toast
			// them later.
			_tempCachedRewards.Clear();
			_tempCachedRewards.AddRange(Rewards.Value);
			MonoSingleton<QuestState>.Instance.ClaimReward(Item, ClaimRewardCallback);
		}

		public void ShowMe()
		{
			ShowMe(Item.Definition.Condition);
		}

        protected override void OnEnable()
        {
            base.OnEnable();
            // This subscription is paired with the unsubscribe in OnDisable, so only enabled views
            // react to quests being marked seen.
            MonoSingleton<QuestState>.Instance.QuestMarkedSeen += OnQuestMarkedSeen;
        }

        protected override void OnDisable()
        {
            base.OnDisable();
            MonoSingleton<QuestState>.Instance.QuestMarkedSeen -= OnQuestMarkedSeen;
        }

        private void ClaimRewardCallback(int messageId, int status)
		{
            // Item may be cleared while the claim is in flight, so the busy flag is reset only
            // when an item is still set.
            if (Item != null)
            {
                Item.NetworkBusy.Value = false;
            }
			
			// Only a success status produces a toast. Any other status just clears the busy flag.
			if (status == Ack.STATUS_SUCCESS)
			{
				OptionallyLocalisedString title = new OptionallyLocalisedString(Strings.TOAST_QUEST_REWARD_RECIEVED);
				ToastMessage message = new ToastMessage(NotificationTypes.GenericOnline, title, title);
				message.AddResources(_tempCachedRewards);
				ToastSystem.Instance.QueueToast(message);
			}
		}

        private void OnQuestMarkedSeen(Quest quest)
        {
            // QuestMarkedSeen fires for any quest, so the event is filtered to this view's quest.
            if (Item != null && quest.QuestID == Item.QuestID)
            {
                Refresh();
            }
        }

        public void OnIsVipValueChanged(bool isVip)
        {
            // The view only refreshes for quests whose set requires VIP. Other quests ignore VIP
            // changes.
            if (Item != null && Item.SetDefinition.IsVipRequired)
            {
                Refresh();
            }
        }
		
		/// <summary>
		/// Takes the first location of the entity's pre-existing definition. It then returns the
		/// type of the first pre-existing definition, in dictionary order, that lists that location
		/// at a position after the first. For example, if entity A's first location is tile T and
		/// definition B lists [X, T], B's type is returned. Returns None when the entity has no
		/// pre-existing entry or no such definition exists.
		/// </summary>
		private static Entities GetPreExistingDependent(Entities entity)
		{
			// If the requested entity has pre-existing status, check to see if it is the base building for an expansion and return that type
			if (GameDefinitions.EntityPreExisting.ContainsKey(entity)) 
			{ 
				CityTiles requestedBase = GameDefinitions.EntityPreExisting[entity].Location[0];
				
				foreach (EntityPreExistingDefinition preExistingDefinition in GameDefinitions.EntityPreExisting.Values)
				{
					// Requiring an index above 0 skips definitions whose first location is this
					// tile. That excludes the requested entity's own definition, which has the
					// tile at index 0.
					if (preExistingDefinition.Location.IndexOf(requestedBase) > 0) { return preExistingDefinition.Type; }
				}
			}
			
			return Entities.None;
		}
		
		/// <summary>
		/// Branch order matters. CommanderLevel and MonsterLevel at level 1 are caught before
		/// UnitScreenPrereqs, and CrystalTickets is caught before the general ResourceAmount store
		/// branch. The entity argument is only used to build store parameters. Types that match no
		/// branch do nothing.
		/// </summary>
		public static void ShowMe(Prerequisite condition, Entity entity = null)
		{
			PrerequisiteTypes type = condition.PrerequisiteType;
			if (type == PrerequisiteTypes.EntityLevel || type == PrerequisiteTypes.EntityRemoval)
			{
				// EntityRemoval looks for instances at or above the level. EntityLevel looks for
				// instances below it, and the highest of those is chosen. For example, with level
				// 5 and buildings at levels 2 and 4, EntityLevel jumps to the level 4 one.
				bool jumpedToEntity = JumpToEntity(condition.EntityType, condition.Level, type == PrerequisiteTypes.EntityRemoval);

                if (!jumpedToEntity)
                {
	                // First, cope with entities that are neither in the city or research tree. Here, we check for pre-existing dependents to jump to instead.
	                Entities originalEntityType = GetPreExistingDependent(condition.EntityType);
	                if (originalEntityType != Entities.None) { jumpedToEntity = JumpToEntity(originalEntityType, condition.Level, type == PrerequisiteTypes.EntityRemoval); }
	                if (!jumpedToEntity)
	                {
	                	// No city entity present, so just open the city
		                EntityDefinition entityDefinition = GameDefinitions.Entities[condition.EntityType];
		                // Entities that are in neither the City nor the ResearchTree category get
		                // no navigation here.
		                if (entityDefinition.Category == EntityCategories.City)
		                {
		                    //City
		                    MenuSystem.Instance.MoveToPage(new GuiPageData(GuiPageIdentifier.s_menu_city_map), false, null, true);
		                    //camera focus would be done after a delay so pages can be updated
							MonoSingleton<QuestState>.Instance.StartCoroutine(FocusOnEmptyTile(entityDefinition.Placement));
		                }
		                else if (entityDefinition.Category == EntityCategories.ResearchTree)
		                {
		                    //ResearchTree
		                    ResearchCategoryDefinition researchCategories = GameDefinitions.ResearchCategories[entityDefinition.ResearchCategory];
		                    Prerequisite unmetCondition = null;
		                    List<Prerequisite> availablePrerequisites = researchCategories.ResearchAvailablePrerequisites;
		                    // Finds the first research prerequisite of the category that is not
		                    // yet met, in list order.
		                    for (int index = 0; index < availablePrerequisites.Count; ++index)
		                    {
		                        if (!availablePrerequisites[index].IsMet())
		                        {
		                            unmetCondition = availablePrerequisites[index];
		                            break;
		                        }
		                    }
		                    if (unmetCondition == null)
		                    {
		                        GuiPageIdentifier pageIdentifier = GuiPageIdentifier.s_dialog_research_tree;
		                        ResearchTreeDialogParameters researchTreeDialogParameters = new ResearchTreeDialogParameters(researchCategories.Category, researchCategories.HeroResearch);
		                        GuiPageData guiPageData = new GuiPageData(pageIdentifier, researchTreeDialogParameters);
		                        DialogSystem.Instance.EnqueuePageAfterCurrent(guiPageData, null);
		                    }
		                    else
		                    {
		                        // A locked research category is not opened. ShowMe recurses on the
		                        // unmet prerequisite to guide the player toward unlocking it.
		                        ShowMe(unmetCondition);
		                    }
		                }
	                }
                }
			}
			else if (type == PrerequisiteTypes.CaptureLand || type == PrerequisiteTypes.CaptureMapBuilding || type == PrerequisiteTypes.BaseLevel)
            {
                MenuSystem.Instance.MoveToPage(new GuiPageData(GuiPageIdentifier.s_menu_main_map), false, null, true);
            }
			else if (type == PrerequisiteTypes.AllianceMembership)
			{
			    MenuSystem.Instance.MoveToPage(new GuiPageData(GuiPageIdentifier.s_menu_alliance_info));
			}
			else if (type == PrerequisiteTypes.CommanderLevel && condition.Level == 1)
			{
			    MenuSystem.Instance.MoveToPage(new GuiPageData(GuiPageIdentifier.s_menu_commander_house));
			}
			else if (type == PrerequisiteTypes.MonsterLevel && condition.Level == 1)
			{
			    MenuSystem.Instance.MoveToPage(new GuiPageData(GuiPageIdentifier.s_menu_card_store, new CardStorePageParameters(StoreBundleItemTypes.DrawPack)));
			}
            else if (type == PrerequisiteTypes.PlayerStats)
			{
				// Each stat maps to the screen where it is earned. Stats not listed fall back to
				// the main map.
				switch (condition.StatType)
				{
                    case MileRa.Stats.AllianceHelpRequests:
                    case MileRa.Stats.AllianceMembersHelped:
                        MenuSystem.Instance.MoveToPage(new GuiPageData(GuiPageIdentifier.s_menu_alliance_help));
                    break;
					
                    case MileRa.Stats.HeroShamings:
                    case MileRa.Stats.HeroCaptures:
                    case MileRa.Stats.HeroSacrifices:
                        // With the default level of int.MaxValue and entityAtLevel false, any
                        // instance of the type matches, so the highest-level one is jumped to. If
                        // none exists, nothing happens.
                        JumpToEntity(Entities.MagicPrison);
                    break;
					
                    case MileRa.Stats.AcquireSynthesis:
                    case MileRa.Stats.AcquireSynthesisAttempts:
                    case MileRa.Stats.SkillsLevelledUp:
                    case MileRa.Stats.ResearchSynthesis:
                    case MileRa.Stats.TroopsProduced:
					case MileRa.Stats.EnhanceSynthesis:
					case MileRa.Stats.SkillResearchInitiated:
                    case MileRa.Stats.MonstersSacrificed:
                    case MileRa.Stats.EnhanceSynthesisAttempts:
                        MenuSystem.Instance.MoveToPage(new GuiPageData(GuiPageIdentifier.s_menu_card_inventory_page));
                    break;
					
                    case MileRa.Stats.StoneTraded:
                    case MileRa.Stats.IronTraded:
                    case MileRa.Stats.ManaTraded:
                    case MileRa.Stats.ResourcesTraded:
                    case MileRa.Stats.WoodTraded:
						OpenAllianceTradeMenu.AttemptOpenTradingPage();
                    break;
					
                    case MileRa.Stats.CardsOpened:
                        MenuSystem.Instance.MoveToPage(new GuiPageData(GuiPageIdentifier.s_menu_card_store));
                    break;
					
                    case MileRa.Stats.AuctionsStarted:
                    case MileRa.Stats.AuctionsLost:
                    case MileRa.Stats.AuctionsWon:
                        MenuSystem.Instance.MoveToPage(new GuiPageData(GuiPageIdentifier.s_menu_auction_house));
                    break;
					
                    case MileRa.Stats.CrystalsCollectedFromResidence:
						JumpToEntity(Entities.Residence);
                    break;
					
                    case MileRa.Stats.ResourcesConvertedToMana:
						JumpToEntity(Entities.Resource4Works);
                    break;
					
                    case MileRa.Stats.CommandersHired:
                        JumpToEntity(Entities.CommanderHouse);
                    break;
					
                    case MileRa.Stats.RaceResearchCompleted:
					case MileRa.Stats.ResearchInitiated:
					case MileRa.Stats.ResearchCompleted:
                        MenuSystem.Instance.MoveToPage(new GuiPageData(GuiPageIdentifier.s_menu_research_categories));
                    break;
					
					case MileRa.Stats.CityUpgradesInitiated:
					case MileRa.Stats.MagnaRewardsCollected:
                    case MileRa.Stats.CityUpgradesCompleted:
					case MileRa.Stats.CityRewardsCollected:
						MenuSystem.Instance.MoveToPage(new GuiPageData(GuiPageIdentifier.s_menu_city_map), false, null, true);
					break;
					
					case MileRa.Stats.OversightActivated:
						EntityState.JumpToOversightBuilding();
					break;
					
					default:
						MenuSystem.Instance.MoveToPage(new GuiPageData(GuiPageIdentifier.s_menu_main_map), false, null, true);
					break;
				}
			}
			else if (type == PrerequisiteTypes.ResourceAmount && condition.ResourceType == Resources.CrystalTickets)
			{
     			JumpToEntity(Entities.Residence);
			}
            else if (UnitScreenPrereqs.Contains(type))
            {
                // CommanderLevel reaches here only when its level is not 1, and it selects the
                // commander card type. Every other type here uses the monster card type.
                CardTypes cardType = (type == PrerequisiteTypes.CommanderLevel) ? CardTypes.Commander : CardTypes.Monster;
                string squadId = null;
                // Only SquadMonsterCount preselects a squad. The id is null when no squad has live
                // or producing troops.
                if (type == PrerequisiteTypes.SquadMonsterCount) { squadId = GetSquadIdWithHighestCombinedMonsterCount(); }

                SquadConstructionPageParameters parameters = new SquadConstructionPageParameters(cardType, squadId, null);

                MenuSystem.Instance.MoveToPage(new GuiPageData(GuiPageIdentifier.s_menu_card_inventory_page, parameters));
            }
            else if (SynthesisPrereqs.Contains(type))
            {
                MenuSystem.Instance.MoveToPage(new GuiPageData(GuiPageIdentifier.s_menu_card_inventory_page));
			}
            else if (type == PrerequisiteTypes.CardsOpened)
            {
                MenuSystem.Instance.MoveToPage(new GuiPageData(GuiPageIdentifier.s_menu_card_store));
            }
            else if (type == PrerequisiteTypes.ResourceAmount)
            {
                ItemStorePage.ItemStorePageParameters parameters = ItemStorePageParameterComponent.BuildParameters(condition, entity);
                DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_general_store, parameters));
            }
        }
		
        /// <summary>
        /// Finds any instances of a matching entity and jumps to the highest matching level one.
        /// </summary>
        /// <param name="entityType">The type of the entity to be focused on.</param>
        /// <param name="level">The level constraint. This is typically the level required to complete another condition.</param>
        /// <param name="entityAtLevel">True if the entity's level must be greater the equal to the level parameter, false if it must
        /// be less than the level parameter.</param>
        /// <returns>True if a matching entity is found and jumped to, otherwise false.</returns>
        private static bool JumpToEntity(Entities entityType, int level = int.MaxValue, bool entityAtLevel = false)
        {
	        List<Entity> entities = MonoSingleton<EntityState>.Instance.Entities.FindAll(
		        e =>
                {
		           // The test reads as (not entityAtLevel and level below) or (entityAtLevel and
		           // level at or above), because && binds tighter than ||.
		           return e.Type == entityType && (!entityAtLevel && e.Level < level || entityAtLevel && e.Level >= level);
		        });
            if (entities.Count > 0)
            {
                // Negating CompareTo sorts by descending level, so index 0 holds the highest-level
                // match.
                entities.Sort((e1, e2) => e1.Level.CompareTo(e2.Level) * -1);
                entities[0].JumpTo();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Attempts to find the squad with the highest number of alive/producing monsters. This
        /// can then be assigned to the construction screen and the squad composition tab shown.
        /// </summary>
        /// <returns>The id of a squad, or null if no monsters are alive.</returns>
        private static string GetSquadIdWithHighestCombinedMonsterCount()
        {
            string squadId = null;

            Dictionary<string, int> squadIdToTroopCount = new Dictionary<string, int>();

            CardInventoryState cardInventoryState = MonoSingleton<CardInventoryState>.Instance;
            // Only monsters in the Real inventory group count toward a squad's total.
            foreach (Monster monster in cardInventoryState.GetMonsters(CardInventoryState.Group.Real).Values)
            {
                // Check for valid squad id
                if (string.IsNullOrEmpty(monster.SquadId)) { continue; }

                // The troop count and the troops in production are added as floats and then
                // rounded. For example, 3.4 + 2.3 = 5.7, which becomes 6.
                int aliveAndProducing = Mathf.RoundToInt(monster.Stats[MileRa.Stats.TroopCount] + monster.Stats[MileRa.Stats.TroopsInProduction]);

                // Check alive and producing > 0
                if (aliveAndProducing <= 0) { continue; }

                if (!squadIdToTroopCount.ContainsKey(monster.SquadId))
                {
                    squadIdToTroopCount[monster.SquadId] = aliveAndProducing;
                }
                else
                {
                    squadIdToTroopCount[monster.SquadId] += aliveAndProducing;
                }
            }

            if (squadIdToTroopCount.Count > 0)
            {
                // Every stored total is above 0, so the strict comparison always picks a squad.
                // When totals tie, the first in dictionary enumeration order wins.
                int highestNumberSeen = 0;
                foreach (var kvp in squadIdToTroopCount)
                {
                    if (kvp.Value > highestNumberSeen)
                    {
                        highestNumberSeen = kvp.Value;
                        squadId = kvp.Key;
                    }
                }
            }

            return squadId;
        }
		
		private static IEnumerator FocusOnEmptyTile(EntityPlacementTypes placement)
		{
			// The coroutine polls once per frame until the city map view exists, because the page
			// switch that creates it has only just been requested.
			while (CityMapView.Instance == null) { yield return null; }
			
			List<CityTile> freeTiles = CityMapView.Instance.FindFreeTiles(placement);
			if (freeTiles.Count > 0)
			{
				// The int overload of Random.Range excludes its upper bound, so the index already
				// lies between 0 and Count - 1. Math.Min keeps it inside that range.
				int index = Math.Min(freeTiles.Count - 1, UnityEngine.Random.Range(0, freeTiles.Count));
				CityTile tile = freeTiles[index];
				CityBuildingInfoDialogParameters param = new CityBuildingInfoDialogParameters()
				{
					m_tile = tile
				};
				OverlaySystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_overlay_city_context_menu, param));
				// The tile is marked selected after its context menu overlay is shown.
				tile.OnSelected(true);
			}
		}

        /// <summary>
        /// Arena, Guide and Other all map to the same "quest_other" asset. Any other category uses
        /// its lower-cased enum name, so a category named Foo gives "quest_foo". The name is then
        /// hashed to the int id passed to BundleRegistry.
        /// </summary>
        public static int GetCategoryIconCRC(QuestCategories category)
        {
            string categoryName = "other";
            if (category != QuestCategories.Arena && category != QuestCategories.Guide && category != QuestCategories.Other)
            {
                categoryName = category.ToString().ToLower();
            }
            return CRCUtils.GenerateInt("quest_" + categoryName);
        }
    }
}
