/*
 * Shows one prerequisite: its resource, building or campaign, the current and target counts, and
 * whether it is met. Refresh fills the bindables according to the prerequisite type and falls back
 * to a shared default sprite for missing icons. While the object is active, Refresh then schedules
 * itself again after a staggered delay, so the display keeps following the current counts.
 * GoToRequirement closes the requirement dialog and hands the prerequisite to the quest view.
 */
namespace MileRa {
	using System.Collections;

	using Lorsalio;
	using Lorsalio.Localisation;
	using Lorsalio.Utils;
	using Lorsalio.UI.Binding;
	using Lorsalio.UI;

	using UnityEngine;

	// DIALOG - Building requirements in City build menu
	public class RequirementView : ItemView<Prerequisite> {

		public readonly Bindable<PrerequisiteTypes> PrerequisiteType = new Bindable<PrerequisiteTypes>();
		public readonly Bindable<Resources> Resource = new Bindable<Resources>();
		public readonly Bindable<Entities> Entity = new Bindable<Entities>();
		public readonly Bindable<Quests> Quest = new Bindable<Quests>();
		public readonly Bindable<int> Target = new Bindable<int>();
		public readonly Bindable<int> Current = new Bindable<int>();

		public readonly Bindable<int> CurrentLevel = new Bindable<int>();
		public readonly Bindable<int> Level = new Bindable<int>();
		public readonly Bindable<bool> RequirementMet = new Bindable<bool>();
		public readonly Bindable<bool> IsResourceRequirement = new Bindable<bool>();
		public readonly Bindable<ResourceClasses> ResourceClass = new Bindable<ResourceClasses>();
		public readonly Bindable<bool> IsMonsterNest = new Bindable<bool>();
		public readonly Bindable<bool> CanGotoRequirement = new Bindable<bool>();
		public readonly Bindable<bool> HideLabel = new Bindable<bool>();
		public readonly Bindable<bool> Purchasable = new Bindable<bool>();
		/// <summary>
		/// Shared by all instances so that successive refreshes get different delays; it advances
		/// by 0.07 at each scheduling and wraps to stay below 1.
		/// </summary>
		private static float offsetStagger = 0;

		private Coroutine refreshCoroutine;
		/// <summary>
		/// Loaded on first use and shared by all instances as the last fallback icon.
		/// </summary>
		private static Sprite defaultSprite = null;
		public override void Refresh() {

			// Cancels any pending delayed refresh so each view has at most one scheduled at a
			// time.
			if (refreshCoroutine != null) {
				StopCoroutine(refreshCoroutine);
				refreshCoroutine = null;
			}

			base.Refresh();

			// With no item, no further delayed refresh is scheduled.
			if (Item == null) {
				return;
			}

			if ( defaultSprite == null ) {
				defaultSprite = BundleRegistry.LoadAsset<Sprite>(CRCUtils.DefaultSprite, false);
			}

			PrerequisiteType.Value = Item.PrerequisiteType;
			Resource.Value = Item.ResourceType;
			Entity.Value = Item.EntityType;
			IsResourceRequirement.Value = Item.PrerequisiteType == PrerequisiteTypes.ResourceAmount;

			PrerequisiteTypes prerequisite = Item.PrerequisiteType;
			Target.Value = Item.TargetCount();
			Current.Value = Item.CurrentCount();
			IsMonsterNest.Value = false;

			bool world = false;
			bool hideLabel = false;
			bool purchasable = true;

			// Resource property
			if (prerequisite == PrerequisiteTypes.ResourceAmount) {
				RequirementMet.Value = Current.Value >= Target.Value;
				Labels.PopulateStrings<LabelTypes>(GameDefinitions.Resources[Item.ResourceType].Label);
				Level.Value = 0;
				CurrentLevel.Value = 0;

				ResourceDefinition resourceDefinition = GameDefinitions.Resources[Item.ResourceType];
				PopulateImages(resourceDefinition.Images);
				ResourceClass.Value = resourceDefinition.Class;
				world = true;
				hideLabel = resourceDefinition.HideLabel;
				// A resource counts as purchasable only when its definition names a premium
				// currency.
				purchasable = resourceDefinition.PremiumCurrency != Resources.Nothing;
			}

			// Entity Level property
			else if (prerequisite == PrerequisiteTypes.EntityLevel || prerequisite == PrerequisiteTypes.EntityRemoval) {
				EntityDefinition entity = GameDefinitions.Entities[Item.EntityType];

				if (entity != null) {
					EntityDefinition.Upgrade upgrade;
					// When an upgrade exists for the required level, its images and labels are
					// layered over the entity's own; otherwise only the entity's images are used.
					if (entity.Upgrades.TryGetValue(Item.Level, out upgrade)) {
						PopulateImages(entity.Images, upgrade.Images);
						PopulateLabels(upgrade.Labels);
					}
					else {
						PopulateImages(entity.Images);
					}

					// A missing icon falls back to the main image, then to the shared default
					// sprite.
					if ( Images[ImageTypes.Icon].Value == null ) {
						Images[ImageTypes.Icon].Value = Images[ImageTypes.Main].Value ?? defaultSprite;
					}

					IsMonsterNest.Value = entity.IsMonsterNest;
					// A known tag replaces the State label with the tag's name.
					if (GameDefinitions.EntityTags.ContainsKey(Item.EntityTag)) {
						EntityTagDefinition tagDefinition = GameDefinitions.EntityTags[Item.EntityTag];

						if (tagDefinition != null) {
							Labels[LabelTypes.State].Value = StringTable.GetString(tagDefinition.Labels[LabelTypes.Name]);
						}
					}

					world = true;
				}
				else {
					// Without an entity definition, images and labels come from the entity tag
					// instead, and world stays false.
					EntityTagDefinition entityTag = GameDefinitions.EntityTags[Item.EntityTag];

					if (entityTag != null) {
						PopulateImages(entityTag.Images);
						PopulateLabels(entityTag.Labels);

						if ( Images[ImageTypes.Icon].Value == null ) {
							Images[ImageTypes.Icon].Value = Images[ImageTypes.Main].Value ?? defaultSprite;
						}
					}
				}

				// The current level is the highest built level of the entity type, otherwise of
				// the tag, otherwise of any entity.
				if (Item.EntityType != Entities.None)
					CurrentLevel.Value = MonoSingleton<EntityState>.Instance.HighestEntityLevel(Item.EntityType);
				else if (Item.EntityTag != EntityTags.None) {
					CurrentLevel.Value = MonoSingleton<EntityState>.Instance.HighestEntityLevel(Item.EntityTag);
				}
				else {
					CurrentLevel.Value = MonoSingleton<EntityState>.Instance.HighestEntityLevel();
				}

				Level.Value = Item.Level;

				// Level 0 is met only when the current count is 0; other levels need the count to
				// reach the target, so 2 of 3 is unmet.
				if (Level.Value == 0) {
					RequirementMet.Value = Current.Value == 0;
				}
				else {
					RequirementMet.Value = Current.Value >= Target.Value;
				}
			}
			// Campaign property
			else if (prerequisite == PrerequisiteTypes.Campaign) {
                RequirementMet.Value = Current.Value >= Target.Value;
    			ArenaCampaign campaign = MonoSingleton<ArenaState>.Instance.GetCampaigns()
					.Find(c => c.ID == Item.CampaignId);

				Labels[LabelTypes.Name].Value = StringTable.GetString(campaign.Label[LabelTypes.Name]);
				// Campaign icons use a CRC generated from a fixed name.
				Images[ImageTypes.Icon].SetCRC(CRCUtils.GenerateInt("arena_campaign"));
			}

			// Only resource requirements and requirements with a found entity can be navigated to,
			// and only while they are unmet.
			CanGotoRequirement.Value = world && !RequirementMet.Value;
			HideLabel.Value = hideLabel;
			Purchasable.Value = purchasable;
			
			// Refresh re-runs after the delay and keeps repeating while the object stays active;
			// the delay is at least 0.8 seconds plus the shared stagger. Coroutines cannot start
			// on inactive objects, hence the check.
			if (gameObject.activeInHierarchy) {
				float timeToWait = 0.8f + offsetStagger;
				timeToWait += offsetStagger;
				offsetStagger = (offsetStagger + 0.07f) % 1;
				refreshCoroutine = StartCoroutine(RefreshAfterSeconds(timeToWait));
			}
		}

		public void GoToRequirement() {
			// The building shown by an enclosing requirement dialog, if any, is read before that
			// dialog closes and is passed on to the quest view.
			Entity entity = null;
			if (transform.parent != null) {
				var parent = transform.parent;
				var cityBuildingReqDialog = parent.GetComponentInParent<CityBuildingReqDialog>();
				if (cityBuildingReqDialog != null && cityBuildingReqDialog.Entity.Value != null) {
					entity = cityBuildingReqDialog.Entity.Value;
				}
			}

			DialogSystem.Instance.CloseCurrentPage(GuiPageIdentifier.s_dialog_city_build_req);
			QuestView.ShowMe(Item, entity);
		}

		/// <summary>
		/// Clears the handle before calling Refresh, because this coroutine is finishing and
		/// Refresh would otherwise try to stop it.
		/// </summary>
		private IEnumerator RefreshAfterSeconds(float seconds) {
			yield return new WaitForSeconds(seconds);
			refreshCoroutine = null;
			Refresh();
		}
	}
}
