/*
 * Fills a set of bindable fields that describe one stat of a card, for UI bindings to display.
 * Refresh reads the current CardDetailStat item and copies out the stat, its localised name and
 * icon, the monster type name, whether points can be spent on it, and its base value and bonuses.
 * It then derives a fixed total and the dynamic bonus left over. The two static helpers map the
 * stat enum to a localised name and to a sprite. ViewBreakdownDialog opens a dialog that receives
 * the same item.
 */
using UnityEngine;
using UnityEngine.UI;
using Lorsalio;
using Lorsalio.Localisation;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using Lorsalio.Utils;

namespace MileRa
{
    public class CardDetailStatView : ItemView<CardDetailStat>
    {
        public readonly Bindable<Stats> Stat = new Bindable<Stats>();
        public readonly Bindable<string> StatName = new Bindable<string>();
        public readonly Bindable<Sprite> StatIcon = new Bindable<Sprite>();

        /// <summary>
        /// IsModifiable and CanAddStatPoints are both set from CardStatsView.CanSpendPointsOnStat
        /// in Refresh, so they always hold the same value.
        /// </summary>
        public readonly Bindable<bool> IsModifiable = new Bindable<bool>();
        public readonly Bindable<string> MonsterTypeName = new Bindable<string>();
        public readonly Bindable<float> TotalValue = new Bindable<float>();
        public readonly Bindable<float> Bonus = new Bindable<float>();
        public readonly Bindable<float> BaseValue = new Bindable<float>();
        public readonly Bindable<float> StaticTotal = new Bindable<float>();
        public readonly Bindable<float> DynamicBonus = new Bindable<float>();
        public readonly Bindable<float> SkillBonus = new Bindable<float>();
        public readonly Bindable<float> StatBonus = new Bindable<float>();
        public readonly Bindable<float> AffinityBonus = new Bindable<float>();
        public readonly Bindable<float> ResearchBonus = new Bindable<float>();
        public readonly Bindable<float> SameRaceBonus = new Bindable<float>();
        public readonly Bindable<bool> CanAddStatPoints = new Bindable<bool>();
        /// <summary>
        /// True only for the Range stat. When it is set, Refresh forces the affinity, research and
        /// same-race bonuses to 0.
        /// </summary>
        public readonly Bindable<bool> PassiveSkillsOnly = new Bindable<bool>();

        public override void Refresh()
        {
            base.Refresh();

            // Needs both a valid item and an attached card, because the monster type name is
            // looked up through Item.Card.Race.
            if(ValidItemSet.Value && Item.Card != null)
            {
                Stat.Value = Item.Stat;
                StatName.Value = GetStatName(Item.Stat);
                StatIcon.Value = GetStatIcon(Item.Stat);
                // Looks up the card's race in the monster type table and localises that type's
                // name label.
                MonsterTypeName.Value = Lorsalio.Localisation.StringTable.GetString(GameDefinitions.MonsterTypes[Item.Card.Race].Labels[LabelTypes.Name]);
                IsModifiable.Value = CardStatsView.CanSpendPointsOnStat(Item.Stat);
                CanAddStatPoints.Value = CardStatsView.CanSpendPointsOnStat(Item.Stat);
                PassiveSkillsOnly.Value = Item.Stat == MileRa.Stats.Range;

                // Only the base value is rounded here; Bonus and TotalValue keep their fractional
                // parts.
                BaseValue.Value = Mathf.RoundToInt(Item.BaseValue);
                Bonus.Value = Item.Bonus;
                TotalValue.Value = Item.Total;

                StatBonus.Value = Item.StatBonus;
                SkillBonus.Value = Item.SkillBonus;

                AffinityBonus.Value = PassiveSkillsOnly.Value ? 0 : Item.AffinityBonus;
                ResearchBonus.Value = PassiveSkillsOnly.Value ? 0 : Item.ResearchBonus;
                SameRaceBonus.Value = PassiveSkillsOnly.Value ? 0 : Item.SameRaceBonus;

                // StaticTotal is the rounded base plus the stat bonus, and DynamicBonus is
                // whatever remains of the total. For example, a base of 10.4 rounds to 10, a stat
                // bonus of 2.3 gives round(12.3) = 12, and a total of 15.7 leaves a dynamic bonus
                // of 3.7.
                StaticTotal.Value = Mathf.RoundToInt(BaseValue.Value + StatBonus.Value);
                DynamicBonus.Value = TotalValue.Value - StaticTotal.Value;
            }
            else
            {
                // Without a valid item or card, only the icon is reset to the default sprite;
                // every other bindable keeps its previous value.
                StatIcon.Value = BundleRegistry.LoadAsset<Sprite>(CRCUtils.DefaultSprite, false);
            }
        }

        public void ViewBreakdownDialog()
        {
            CardStatBreakdownDialogParameters dialogParams = new CardStatBreakdownDialogParameters();
            GuiPageData page = new GuiPageData(GuiPageIdentifier.s_dialog_stat_breakdown, dialogParams);
            // DetailStat is assigned after the page data is built but before ShowPage, so the
            // dialog receives the item this view currently shows.
            dialogParams.DetailStat = Item;
            DialogSystem.Instance.ShowPage(page);
        }

        /// <summary>
        /// Maps each of the six displayable stats to its localised string. Any other stat leaves
        /// the slug at 0 and returns string.Empty without a table lookup.
        /// </summary>
        static string GetStatName(Stats stat)
        {
            Strings stringSlug = 0;
            switch (stat)
            {
                case MileRa.Stats.Attack:
                    stringSlug = Strings.STAT_ATTACK;
                    break;
                case MileRa.Stats.Defence:
                    stringSlug = Strings.STAT_DEFENCE;
                    break;
                case MileRa.Stats.Intelligence:
                    stringSlug = Strings.STAT_INTELLIGENCE;
                    break;
                case MileRa.Stats.Speed:
                    stringSlug = Strings.STAT_SPEED;
                    break;
                case MileRa.Stats.Range:
                    stringSlug = Strings.STAT_RANGE;
                    break;
                case MileRa.Stats.Siege:
                    stringSlug = Strings.STAT_SIEGE;
                    break;
            }

            return (stringSlug == 0) ? string.Empty : StringTable.GetString(stringSlug);
        }

        static Sprite GetStatIcon(Stats stat)
        {
            // Starts from the default sprite hash, so a stat outside the switch loads the default
            // icon.
            int hash = CRCUtils.DefaultSprite;

            switch (stat)
            {
                case MileRa.Stats.Attack:
                    // Icon assets are addressed by a CRC integer generated from the asset name.
                    hash = CRCUtils.GenerateInt("stats_attack");
                    break;
                case MileRa.Stats.Defence:
                    hash = CRCUtils.GenerateInt("stats_defence");
                    break;
                case MileRa.Stats.Intelligence:
                    hash = CRCUtils.GenerateInt("stats_intelligence");
                    break;
                case MileRa.Stats.Speed:
                    hash = CRCUtils.GenerateInt("stats_speed");
                    break;
                case MileRa.Stats.Range:
                    hash = CRCUtils.GenerateInt("stats_range");
                    break;
                case MileRa.Stats.Siege:
                    hash = CRCUtils.GenerateInt("stats_siege");
                    break;
            }

            Sprite sprite = BundleRegistry.LoadAsset<Sprite>(hash, false);

            // If the named icon fails to load, the default sprite is loaded instead.
            return sprite ?? BundleRegistry.LoadAsset<Sprite>(CRCUtils.DefaultSprite, false);
        }
    }
}
