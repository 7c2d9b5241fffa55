/*
 * Implements a store page that lists purchasable resource and buff bundles grouped into tabs. It
 * can also track what a pending entity still lacks to reach its next level. SetTab rebuilds the
 * bundle list for one tab from StoreBundleState and resets or recomputes shortfalls. While an
 * entity is pending, Update calls RefreshShortfalls every frame. That refresh recomputes the
 * per-tab shortfall flags, the shortfall list for the current tab and overall progress. It closes
 * the page once nothing is lacking. TabForResource and TabForBundle share the same resource-to-tab
 * mapping and ignore list, so a resource and its bundles land on the same tab.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using UnityEngine.UI;
using Lorsalio;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using Lorsalio.Utils;

namespace MileRa
{
	public class ItemStorePage : GuiPageContent
	{
        /// <summary>
        /// Compares tabs by their underlying enum value; the tab-keyed dictionaries below are built
        /// with it.
        /// </summary>
        public class StoreTabsComparer : IEqualityComparer<ItemStoreTabs>
        {
            public int GetHashCode(ItemStoreTabs tab)
            {
                return (int)tab;
            }

            public bool Equals(ItemStoreTabs tab1, ItemStoreTabs tab2)
            {
                return tab1 == tab2;
            }
        }

        [Serializable]
        public class ItemStorePageParameters : GuiPageParameters
        {
            /// <summary>
            /// Mutable so SetTab can write the last chosen tab back into the parameters object it
            /// was shown with.
            /// </summary>
            public ItemStoreTabs Tab;
            public readonly Entity Pending;

            public ItemStorePageParameters(ItemStoreTabs tab, Entity pending = null)
            {
                Tab = tab;
                Pending = pending;
            }
        }

        /// <summary>
        /// None is never shown as a tab; the lookups return it for resources and bundles that are
        /// hidden from the store.
        /// </summary>
        public enum ItemStoreTabs
		{
			Wood,
			Stone,
			Iron,
			Mana,
			Other,
            Buffs,
            None
		}

        [SerializeField]
		ItemStoreTabs currentTab;
         
		[SerializeField]
		RadioHandler radioHandler;

        [SerializeField]
        ScrollRect scrollRect;

        /// <summary>
        /// Holds every enum value, None included, so the per-tab loops below also visit None.
        /// </summary>
        static ItemStoreTabs[] Tabs = EnumUtils.GetValues<ItemStoreTabs>();
        static readonly StoreTabsComparer tabComparer = new StoreTabsComparer();

        /// <summary>
        /// Only these four resources have dedicated tabs; TabForBundle checks these bundles first.
        /// </summary>
        static readonly Dictionary<Resources, ItemStoreTabs> ResourceTabMapping = new Dictionary<Resources, ItemStoreTabs>(EnumComparers.ResourcesComparer) {
            { Resources.Wood, ItemStoreTabs.Wood },
            { Resources.Stone, ItemStoreTabs.Stone },
            { Resources.Iron, ItemStoreTabs.Iron },
            { Resources.Mana, ItemStoreTabs.Mana },
        };

        /// <summary>
        /// Resources of these classes get no store tab (None), so their bundles are never listed
        /// and their shortfalls count only under None.
        /// </summary>
        static readonly List<ResourceClasses> resourceClassesToIgnore = new List<ResourceClasses>() {
            ResourceClasses.VipXp,
            ResourceClasses.VipTime,
            ResourceClasses.ProductionSpeedUp,
			ResourceClasses.ProductionSpeedUpPercent,
            ResourceClasses.SpeedUp
        };

		public readonly Bindable<List<StoreBundleDefinition>> Bundles = new Bindable<List<StoreBundleDefinition>>(new List<StoreBundleDefinition>());
		public readonly Bindable<List<ResourceAmount>> Shortfalls = new Bindable<List<ResourceAmount>>(new List<ResourceAmount>());
		public readonly DictionaryWithNew<ItemStoreTabs, Bindable<bool>> HasShortfall = new DictionaryWithNew<ItemStoreTabs, Bindable<bool>>(tabComparer);
		public readonly Bindable<Entity> Pending = new Bindable<Entity>();
        public readonly Bindable<float> Progress = new Bindable<float>();

        /// <summary>
        /// Rebuilt on each RefreshShortfalls: the number of resource prerequisites still short,
        /// keyed by the tab their resource belongs to.
        /// </summary>
        DictionaryWithDefault<ItemStoreTabs, int> _shortfallCounts = new DictionaryWithDefault<ItemStoreTabs, int>(tabComparer);

        ItemStorePageParameters itemStoreParams;

        /// <summary>
        /// Set while the radio group is being synced in OnShow; SetTab returns immediately while it
        /// is true.
        /// </summary>
        bool settingTab = false;

        public override void OnShow(GuiPageParameters parameters)
        {
            itemStoreParams = parameters as ItemStorePageParameters;

            if (itemStoreParams != null)
            {
                Pending.Value = itemStoreParams.Pending;

                // Rebuild when the requested tab differs, nothing is listed yet or nothing is
                // pending (so an earlier visit's shortfalls and progress are cleared); otherwise the
                // list from the last visit is kept.
                if (itemStoreParams.Tab != currentTab || Bundles.Value.Count == 0 || Pending.Value == null)
                {
                    // Routes through SetTab, which also stores the tab back into itemStoreParams.
                    SetTab(itemStoreParams.Tab);
                }

                // Any SetTab call made while SetOn updates the toggles is ignored because of this
                // flag, so syncing the radio group cannot rebuild the list a second time.
                settingTab = true;
                if (radioHandler != null)
                {
                    radioHandler.SetOn((int)currentTab);
                }
                settingTab = false;
            }
            else
            {
                // Without parameters there is no pending entity, so SetTab below also clears the
                // shortfalls and progress.
                Pending.Value = null;
                SetTab(currentTab);
            }
        }

		public override void OnHide(GuiPageParameters parameters)
		{
			// Clearing Pending stops the per-frame refresh in Update until the page is shown again
			// with a pending entity.
			Pending.Value = null;
		}

        public virtual void Update()
        {
            if (Pending.Value != null)
            {
                RefreshShortfalls();
            }
        }

		/// <summary>
		/// Toggle callbacks: each one maps to a fixed tab, and SetTab ignores the call when the
		/// toggle reports being switched off.
		/// </summary>
		public void SetTabWood(bool active) { SetTab(ItemStoreTabs.Wood, active); }
		public void SetTabStone(bool active) { SetTab(ItemStoreTabs.Stone, active); }
		public void SetTabIron(bool active) { SetTab(ItemStoreTabs.Iron, active); }
		public void SetTabMana(bool active) { SetTab(ItemStoreTabs.Mana, active); }
        public void SetTabOther(bool active) { SetTab(ItemStoreTabs.Other, active); }
        public void SetTabBuffs(bool active) { SetTab(ItemStoreTabs.Buffs, active); }

        /// <summary>
        /// Order matters: the four mapped resources win first, then StatBuff goes to Buffs, ignored
        /// classes give None and anything else gives Other. For example, Wood yields Wood, and a
        /// resource of class SpeedUp yields None. Resources outside the mapping must have a
        /// definition, because its Class is read directly.
        /// </summary>
        public static ItemStoreTabs TabForResource(Resources resource)
        {
            if (ResourceTabMapping.ContainsKey(resource))
            {
                return ResourceTabMapping[resource];
            }

            ResourceClasses resourceClass = GameDefinitions.Resources[resource].Class;
            if (resourceClass == ResourceClasses.StatBuff)
            {
                return ItemStoreTabs.Buffs;
            }

            if (resourceClassesToIgnore.Contains(resourceClass))
            {
                return ItemStoreTabs.None;
            }

            return ItemStoreTabs.Other;
        }

		void SetTab(ItemStoreTabs tab, bool active = true)
		{
			if (!active)
			{
				return;	
			}

            // Checked after the active flag, so both an inactive toggle and a sync in progress
            // leave the current list untouched.
            if (settingTab)
            {
                return;
            }

			currentTab = tab;

			if (itemStoreParams != null)
			{
				itemStoreParams.Tab = tab;
			}

			// The same list instance is refilled and then announced once with MarkChanged, rather
			// than replaced.
			Bundles.Value.Clear();

            foreach (KeyValuePair<StoreBundles, StoreBundleDefinition> entry in MonoSingleton<StoreBundleState>.Instance.StoreBundles)
            {
				var bundle = entry.Value;

				// Only bundles holding resource or buff items are eligible; TabForBundle then
				// decides which tab they belong to.
				if (!bundle.IsOfType(StoreBundleItemTypes.Resource) && !bundle.IsOfType(StoreBundleItemTypes.Buff))
				{
					continue;
				}

				if (TabForBundle(bundle) != currentTab)
				{
					continue;
				}

				Bundles.Value.Add(bundle);
			}

			Bundles.MarkChanged();

            if (scrollRect != null)
            {
                // The scroll position is reset at frame end, after the rebuilt list has been
                // handled, so the new tab starts scrolled fully to the left.
                CoroutineUtils.OnFrameEnd(() =>
                {
                    scrollRect.horizontalNormalizedPosition = 0.0f;
                });
            }

            // With no pending entity, the shortfall state from an earlier visit is wiped here;
            // RefreshShortfalls below then returns early.
            if (Pending.Value == null)
			{
                Progress.Value = 0.0f;
                Shortfalls.Value.Clear();
				Shortfalls.MarkChanged();
				ForEachTab(HasShortfall, bindable => bindable.Value = false);
			}

			RefreshShortfalls();
		}

		/// <summary>
		/// Requires dict to return an entry for every tab in Tabs, including None.
		/// </summary>
		void ForEachTab<T>(IDictionary<ItemStoreTabs, Bindable<T>> dict, Action<Bindable<T>> func)
		{
			for (int i = 0; i < Tabs.Length; i++)
			{
				func(dict[Tabs[i]]);
			}
		}

		/// <summary>
		/// Resolves the tab of a bundle in three steps. A bundle of one of the four mapped
		/// resources goes to that tab. A buff bundle goes to Buffs only when it has an inventory
		/// equivalent, otherwise to None. Any other bundle falls back to its inventory equivalent's
		/// class, with ignored classes going to None and the rest to Other. Only the first content
		/// entry decides between buff and the other kinds, so Content must not be empty.
		/// </summary>
		ItemStoreTabs TabForBundle(StoreBundleDefinition bundle)
		{
			foreach (var kvp in ResourceTabMapping)
			{
				if (bundle.IsResourceBundle(kvp.Key))
				{
					return kvp.Value;
				}
			}

			if (bundle.Content[0].ItemType == StoreBundleItemTypes.Buff)
			{
				if (bundle.InventoryEquivalent != Resources.Nothing)
				{
					return ItemStoreTabs.Buffs;
				}

				return ItemStoreTabs.None;
			}

			ResourceDefinition definition = GameDefinitions.Resources[bundle.InventoryEquivalent];

			// A missing definition is not treated as ignored, so such a bundle lands on Other.
			if (definition != null && resourceClassesToIgnore.Contains(definition.Class))
			{
				return ItemStoreTabs.None;
			}

			return ItemStoreTabs.Other;
		}

        void RefreshShortfalls()
        {
            Entity target = Pending.Value;

            if (target == null)
            {
                return;
            }

            // Counts start from empty every refresh. Reading and incrementing keys below relies on
            // this dictionary giving a value for tabs with no entry.
            _shortfallCounts.Clear();

            int totalResourceCost = 0;
            int totalResourceShortfall = 0;
            bool changed = false;

            int prereqCount = target.NextLevelDefinition.Prerequisites.Count;
            for (int i = 0; i < prereqCount; i++)
            {
                Prerequisite prereq = target.NextLevelDefinition.Prerequisites[i];

                if (prereq.PrerequisiteType != PrerequisiteTypes.ResourceAmount)
                {
                    continue;
                }

                ItemStoreTabs tab = TabForResource(prereq.ResourceType);
                // The shortfall is clamped at zero, so a surplus of one resource never offsets a
                // lack of another in the totals.
                int shortfall = Mathf.Max(0, prereq.Count - prereq.CurrentCount());
                if (shortfall > 0)
                {
                    _shortfallCounts[tab]++;
                }

                totalResourceCost += prereq.Count;
                totalResourceShortfall += shortfall;

                // Only the current tab's shortfalls are kept in the visible list; shortfalls for
                // other tabs are removed from it, even if they were listed before the tab changed.
                if (shortfall > 0 && tab == currentTab)
                {
                    // The OR keeps changed true once any prerequisite reports a change, and the
                    // helper still runs for every prerequisite.
                    changed = AddOrUpdateShortfall(Shortfalls.Value, prereq.ResourceType, shortfall) || changed;
                }
                else
                {
                    changed = RemoveShortfall(Shortfalls.Value, prereq.ResourceType) || changed;
                }
            }

            if (changed)
            {
                Shortfalls.MarkChanged();
            }

            for (int i = 0; i < Tabs.Length; i++)
            {
                ItemStoreTabs tab = Tabs[i];
                bool hasShortfall = _shortfallCounts[tab] > 0;
                // Each bindable is written only when its value actually flips, which avoids change
                // notifications every frame.
                if (HasShortfall[tab].Value != hasShortfall)
                {
                    HasShortfall[tab].Value = hasShortfall;
                }
            }

            float progress = (totalResourceCost - totalResourceShortfall);
            // Progress is the paid share of all resource costs. For example, costs of 100 and 50
            // with shortfalls of 0 and 30 give (150 - 30) / 150 = 0.8. With no resource
            // prerequisites, the cost is 0 and the value is 1.
            float prevProgress = (totalResourceCost > 0) ? Mathf.Clamp01(progress / totalResourceCost) : 1.0f;
            if (prevProgress != Progress.Value)
            {
                Progress.Value = prevProgress;
            }

            // Close blank shortfall page
			if (totalResourceShortfall == 0)
			{
                // This runs every frame while an entity is pending, so the page closes on the
                // first refresh in which all resource prerequisites are met, including when there
                // were none.
                DialogSystem.Instance.CloseCurrentPage();
			}
        }

		/// <summary>
		/// Returns whether the list changed. An entry with the same amount is left alone and
		/// returns false. An entry with a different amount is removed and appended again with the
		/// new amount, so it moves to the end. A type not yet listed is appended.
		/// </summary>
		bool AddOrUpdateShortfall(List<ResourceAmount> resources, Resources type, int amount)
        {
            bool changed = true;

            for (int i = 0; i < resources.Count; i++)
            {
                if (resources[i].Type == type)
                {
                    changed = resources[i].Amount != amount;

                    if (changed)
                    {
                        resources.RemoveAt(i);
                    }

                    break;
                }
            }

            if (changed)
            {
                resources.Add(new ResourceAmount(type, amount));
            }

            return changed;
        }

		/// <summary>
		/// Removes only the first entry of the given type and reports whether one was found.
		/// </summary>
		bool RemoveShortfall(List<ResourceAmount> resources, Resources type)
        {
            for (int i = 0; i < resources.Count; i++)
            {
                if (resources[i].Type == type)
                {
                    resources.RemoveAt(i);
                    return true;
                }
            }

            return false;
        }
    }
}
