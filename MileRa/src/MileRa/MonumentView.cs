/*
 * Presents the single monument held by MonumentState. The view re-reads that monument as its item
 * on enable and on each monument update event. Refresh copies level, souls, tokens, location and
 * per-resource totals into bindables, sums donated and required non-soul resources, gathers
 * guardian-defeat loot for the current level, loads that level's images, and derives a stage
 * completion fraction from the monument's state. ViewOnMap and InitiateUpgrade act on the map and
 * the server.
 */
using Lorsalio.Server;
using Lorsalio.UI.Binding;
using Lorsalio.Utils;
using System.Collections.Generic;
using UnityEngine;

namespace MileRa
{
    public class MonumentView : ItemView<Monument>
    {
        public readonly Bindable<int> Level = new Bindable<int>();
        public readonly Bindable<int> GuardianSouls = new Bindable<int>();
        public readonly Bindable<int> RequiredGuardianSouls = new Bindable<int>();
        public readonly Bindable<bool> Exists = new Bindable<bool>();
        public readonly Bindable<MonumentStates> State = new Bindable<MonumentStates>();
        public readonly Bindable<int> MonumentTokens = new Bindable<int>();
        public readonly Bindable<List<ResourceAmount>> GuardianLoot = new Bindable<List<ResourceAmount>>(new List<ResourceAmount>());
        public readonly DictionaryWithNew<Resources, Bindable<long>> ResourceTotals = new DictionaryWithNew<Resources, Bindable<long>>();
        public readonly Bindable<long> TotalResourceNeeded = new Bindable<long>(0);
        public readonly Bindable<long> TotalResourceDonated = new Bindable<long>(0);
        public readonly Bindable<long> RequiredMonsterSouls = new Bindable<long>(0);
        public readonly Bindable<Vector2> Location = new Bindable<Vector2>();
        public readonly Bindable<float> StageCompletionFraction = new Bindable<float>(0);
        public readonly Bindable<int> TargetMonumentTokens = new Bindable<int>();

        protected override void OnEnable()
        {
            // The item is set before base.OnEnable runs, so the base enable already sees the
            // current monument.
            Item = MonoSingleton<MonumentState>.Instance.Monument;

            MonumentState._onMonumentUpdate += OnModelUpdate;

            base.OnEnable();
        }

        protected override void OnDisable()
        {
            MonumentState._onMonumentUpdate -= OnModelUpdate;

            base.OnDisable();
        }

        public void OnModelUpdate()
        {
            Item = MonoSingleton<MonumentState>.Instance.Monument;
        }

        public override void Refresh()
        {
            base.Refresh();

            if (Item != null)
            {
                Level.Value = Item.Level;
                GuardianSouls.Value = Item.GuardianSouls;
                // With no tier, RequiredGuardianSouls keeps its previous value.
                if (Item.Tier != null)
                {
                    RequiredGuardianSouls.Value = Item.Tier.Guardians;
                }
                Exists.Value = Item.Exists;
                State.Value = Item.State;
                MonumentTokens.Value = Item.MonumentTokens;
				Location.Value = new Vector2(Item.Location.x, Item.Location.y);

                long monsterSoulsSum = 0;
                long requiredResourcesSum = 0;
                foreach (var kvp in Item.ResourceTotals)
                {
                    ResourceTotals[kvp.Key].Value = kvp.Value;

                    // This running total adds every resource except Souls, and it becomes
                    // TotalResourceDonated.
                    if (kvp.Key != Resources.Souls)
                    {
                        monsterSoulsSum += kvp.Value;
                    }
                }
                TotalResourceDonated.Value = monsterSoulsSum;

                // The required sum reads NextTier's resources, while token and soul targets read
                // the current Tier. With no tier, the needed total is 0, so the ResourceDonation
                // fraction below becomes 1.
                if (Item.Tier != null)
                {
                    TargetMonumentTokens.Value = Item.Tier.MonumentTokens;
                    RequiredMonsterSouls.Value = Item.Tier.Resources[Resources.Souls];

                    foreach (var kvp in Item.NextTier.Resources)
                    {
                        if (kvp.Key != Resources.Souls)
                        {
                            requiredResourcesSum += kvp.Value;
                        }
                    }
                }
                TotalResourceNeeded.Value = requiredResourcesSum;

                List<ResourceAmount> possibleGuardianLoot = new List<ResourceAmount>();
                foreach (var entity in GameDefinitions.Entities[Entities.Monument].Loot)
                {
                    // Only loot entries for the current level with the guardian-defeat event type
                    // are kept.
                    if (entity.entityLevel == Level.Value)
                    {
                        ResourceAmount resAmt = new ResourceAmount(entity.loot.resourceAmount, entity.loot.lootImportance);

                        if (entity.lootEventType == (int)LootEventTypes.GuardianDefeat)
                        {
                            possibleGuardianLoot.Add(resAmt);
                        }
                    }
                }
                GuardianLoot.Value = possibleGuardianLoot;

                // The current level indexes the monument's map building images.
                PopulateImages(GameDefinitions.Entities[Entities.Monument].MapBuildings[Level.Value].Images);

                switch (Item.State)
                {
                    case MonumentStates.ResourceDonation:
                        {
                            // Donated over needed: 300 of 1200 gives 0.25, and a need of 0 gives
                            // 1.
                            StageCompletionFraction.Value = TotalResourceNeeded.Value > 0 ?
                                (float)TotalResourceDonated.Value / TotalResourceNeeded.Value : 1f;
                            break;
                        }
                    case MonumentStates.SoulDonation:
                        {
                            // Donated souls over the tier's required souls, or 1 when nothing is
                            // required.
                            StageCompletionFraction.Value = RequiredMonsterSouls.Value > 0 ?
                                (float)ResourceTotals[Resources.Souls].Value / RequiredMonsterSouls.Value : 1f;
                            break;
                        }
                    case MonumentStates.GuardianDefeated:
                    case MonumentStates.Completed:
                    case MonumentStates.AllGuardiansDefeated:
                        {
                            StageCompletionFraction.Value = 1f;
                            break;
                        }
                    default:
                        {
                            // Any other state shows no progress.
                            StageCompletionFraction.Value = 0f;
                            break;
                        }
                }
            }
            else
            {
                // A null monument only clears Exists; the other bindables keep their last values.
                Exists.Value = false;
            }
        }

        public void ViewOnMap()
        {
            MapView.ViewCoordinates(Location.Value, true, true);
        }

        public void InitiateUpgrade()
        {
            // The message is sent with no fields set.
            InitiateUpgradeMonument msg = new InitiateUpgradeMonument();
            GameServer4X.Send(msg);
        }
    }
}
